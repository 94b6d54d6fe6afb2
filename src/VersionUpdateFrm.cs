/*
 * A trial-request form that collects five contact fields, appends hardware identifiers from
 * HardwareHelper, DES-encrypts the text with EncryKey and writes it to a user-chosen .config file.
 * The save button's handler does the whole flow: validation, building the text, encrypting, the
 * save dialog, writing, then two confirmation prompts. The path it saves to is kept in FileName.
 * The hidden read button decrypts that file with the same key to show its contents.
 */
namespace RaldeRel
{
    using DevExpress.XtraEditors;
    using ZalbeRio.Common;
    using ZalbeRio.DevControlEx;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    public class GetTryProductFrm : BaseFrm
    {
        /// <summary>
        /// Key passed to both DES.Encode and DES.Decode, so a saved file reads back only with the
        /// same value.
        /// </summary>
        private string EncryKey;
        /// <summary>
        /// Set only after a successful save, and read back by simpleButton1_Click.
        /// </summary>
        private string FileName;
        private IContainer components = null;
        private TextEdit txtCompanyName;
        private LabelControl lblCompanyName;
        private TextEdit txtAddress;
        private LabelControl lblAddress;
        private TextEdit txtContactUser;
        private LabelControl lblContactUser;
        private TextEdit txtTel;
        private LabelControl lblTel;
        private SimpleButton btnUpdate;
        private GroupControl groupControl1;
        private LinkLabel lnkQQ;
        private TextEdit txtQQ;
        private LabelControl lblQQ;
        private SimpleButton simpleButton1;

        public GetTryProductFrm()
        {
            this.InitializeComponent();
        }

        private void GetTryProductFrm_Load(object sender, EventArgs e)
        {
            base.SetFromInfo(this, "免费产品使用", null);
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // The checks short-circuit at the first empty field, so nothing is built or written
            // unless all five fields have text.
            if (TextEditHelper.IsNullOrEmpty(this.txtCompanyName, this.lblCompanyName) || TextEditHelper.IsNullOrEmpty(this.txtAddress, this.lblAddress) || TextEditHelper.IsNullOrEmpty(this.txtContactUser, this.lblContactUser) || TextEditHelper.IsNullOrEmpty(this.txtTel, this.lblTel) || TextEditHelper.IsNullOrEmpty(this.txtQQ, this.lblQQ))
            {
                return;
            }
            string separator = Environment.NewLine;
            StringBuilder builder = new StringBuilder();
            // Each line ends in an HTML-style break rather than a newline. The yyyy/MM/dd format
            // gives a four-digit year and two-digit month and day.
            builder.AppendFormat("申请时间:{0} <br>", DateTime.Now.ToString("yyyy/MM/dd"), separator);
            builder.AppendFormat("公司名称:{0} <br>", this.txtCompanyName.Text.Trim(), separator);
            builder.AppendFormat("公司地址:{0} <br>", this.txtAddress.Text.Trim(), separator);
            builder.AppendFormat("联  系 人:{0} <br>", this.txtContactUser.Text.Trim(), separator);
            builder.AppendFormat("联系电话:{0} <br>", this.txtTel.Text.Trim(), separator);
            builder.AppendFormat("QQ  号码:{0} <br>", this.txtQQ.Text.Trim(), separator);
            // Machine details follow the contact fields, each prefixed with its own break so every
            // value starts a new line.
            builder.AppendFormat("<br>CPUID:{0}", HardwareHelper.CPUID, separator);
            builder.AppendFormat("<br>硬盘ID:{0}", HardwareHelper.DiskDriveID, separator);
            builder.AppendFormat("<br>局域网IP:{0}", HardwareHelper.IPAddress_Place, separator);
            builder.AppendFormat("<br>外网IP:{0}", HardwareHelper.IPAddress_Public, separator);
            builder.AppendFormat("<br>MAC地址:{0}", HardwareHelper.MacAddress, separator);
            builder.AppendFormat("<br>机器名:{0}", HardwareHelper.MachineName, separator);
            builder.AppendFormat("<br>主板ID:{0}", HardwareHelper.MainBoardID, separator);
            // The whole text is encrypted as one block, so the file holds only ciphertext.
            string encrypted = DES.Encode(builder.ToString().Replace(separator, Environment.NewLine), this.EncryKey);

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "文件文件(*.config)|*.config";
            saveFileDialog.FilterIndex = 2;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.DefaultExt = "文件文件(*.config)|*.config";
            // The suggested name embeds the trimmed company name and a yyyyMMdd stamp between
            // fixed text.
            string defaultFileName = string.Format("Contoso@{0}${1}$Northwind", this.txtCompanyName.Text.Trim(), DateTime.Now.ToString("yyyyMMdd"));
            saveFileDialog.FileName = defaultFileName;
            // If the dialog is cancelled, nothing is written and the form still closes below.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.FileName = saveFileDialog.FileName;
                // The file is written before the confirmation prompt, so answering no there leaves
                // the file in place.
                FileHelper.WriteText(encrypted, saveFileDialog.FileName, true);
                if (MsgBox("我们保存的配置文件也会自动定时上传到我们的服务器上(访问公司的域名地址),申请成功之后会提示成功提示,若不成在请稍后在尝试." + Environment.NewLine + Environment.NewLine + "保存的文件名为:" + defaultFileName + " \r\n确定保存吗?", MsgType.Ask, null))
                {
                    ZalbeRio.Common.Utils.OpenExploreFile(this.FileName);
                    if (MsgBox("非常感谢您的使用,已成功申请到试用产品和服务." + Environment.NewLine + Environment.NewLine + "若您想了解系统有什么实用功能,可将鼠标点击 QQ 访问空间." + Environment.NewLine + Environment.NewLine + "是否立即访问空间? 若您马上要使用本产品也不用立即访问.稍后您有空时自己浏览即可.", MsgType.Ask, null))
                    {
                        try
                        {
                            // Failures to open QQ are swallowed so the form still closes.
                            ZalbeRio.Common.Utils.OpenQQ(ProductItem.QQ);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            // Reached on every path past validation, whether the user saved, cancelled or
            // declined.
            this.Close();
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Reverses the encryption step with the same key. Its button is created with Visible
            // set to false.
            MsgBox(DES.Decode(FileHelper.Read(this.FileName), this.EncryKey));
        }

        private void lnkQQ_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ZalbeRio.Common.Utils.OpenQQ(ProductItem.QQ);
        }

        /// <summary>
        /// Disposes designer components before the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtCompanyName = new TextEdit();
            this.lblCompanyName = new LabelControl();
            this.txtAddress = new TextEdit();
            this.lblAddress = new LabelControl();
            this.txtContactUser = new TextEdit();
            this.lblContactUser = new LabelControl();
            this.txtTel = new TextEdit();
            this.lblTel = new LabelControl();
            this.btnUpdate = new SimpleButton();
            this.groupControl1 = new GroupControl();
            this.txtQQ = new TextEdit();
            this.lblQQ = new LabelControl();
            this.lnkQQ = new LinkLabel();
            this.simpleButton1 = new SimpleButton();
            ((ISupportInitialize) this.txtCompanyName.Properties).BeginInit();
            ((ISupportInitialize) this.txtAddress.Properties).BeginInit();
            ((ISupportInitialize) this.txtContactUser.Properties).BeginInit();
            ((ISupportInitialize) this.txtTel.Properties).BeginInit();
            ((ISupportInitialize) this.groupControl1).BeginInit();
            this.groupControl1.SuspendLayout();
            ((ISupportInitialize) this.txtQQ.Properties).BeginInit();
            base.SuspendLayout();
            // txtCompanyName
            this.txtCompanyName.Location = new Point(89, 37);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new Size(367, 20);
            this.txtCompanyName.TabIndex = 0;
            // lblCompanyName
            this.lblCompanyName.Location = new Point(14, 41);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new Size(48, 14);
            this.lblCompanyName.TabIndex = 1;
            this.lblCompanyName.Text = "公司名称";
            // txtAddress
            this.txtAddress.Location = new Point(89, 68);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new Size(367, 20);
            this.txtAddress.TabIndex = 1;
            // lblAddress
            this.lblAddress.Location = new Point(14, 71);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new Size(48, 14);
            this.lblAddress.TabIndex = 1;
            this.lblAddress.Text = "公司地址";
            // txtContactUser
            this.txtContactUser.Location = new Point(89, 98);
            this.txtContactUser.Name = "txtContactUser";
            this.txtContactUser.Size = new Size(367, 20);
            this.txtContactUser.TabIndex = 2;
            // lblContactUser
            this.lblContactUser.Location = new Point(14, 101);
            this.lblContactUser.Name = "lblContactUser";
            this.lblContactUser.Size = new Size(36, 14);
            this.lblContactUser.TabIndex = 1;
            this.lblContactUser.Text = "联系人";
            // txtTel
            this.txtTel.Location = new Point(89, 128);
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new Size(367, 20);
            this.txtTel.TabIndex = 3;
            // lblTel
            this.lblTel.Location = new Point(14, 132);
            this.lblTel.Name = "lblTel";
            this.lblTel.Size = new Size(48, 14);
            this.lblTel.TabIndex = 1;
            this.lblTel.Text = "联系电话";
            // btnUpdate
            this.btnUpdate.Location = new Point(383, 218);
            this.btnUpdate.Name = "btnOK";
            this.btnUpdate.Size = new Size(87, 27);
            this.btnUpdate.TabIndex = 5;
            this.btnUpdate.Text = "申请试用产品";
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            // groupControl1
            this.groupControl1.Controls.Add(this.txtQQ);
            this.groupControl1.Controls.Add(this.txtTel);
            this.groupControl1.Controls.Add(this.lblQQ);
            this.groupControl1.Controls.Add(this.txtCompanyName);
            this.groupControl1.Controls.Add(this.lblTel);
            this.groupControl1.Controls.Add(this.txtAddress);
            this.groupControl1.Controls.Add(this.lblContactUser);
            this.groupControl1.Controls.Add(this.txtContactUser);
            this.groupControl1.Controls.Add(this.lblAddress);
            this.groupControl1.Controls.Add(this.lblCompanyName);
            this.groupControl1.Location = new Point(14, 14);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(474, 198);
            this.groupControl1.TabIndex = 3;
            this.groupControl1.Text = "联系方式";
            // txtQQ
            this.txtQQ.Location = new Point(89, 158);
            this.txtQQ.Name = "txtQQ";
            this.txtQQ.Size = new Size(367, 20);
            this.txtQQ.TabIndex = 4;
            // lblQQ
            this.lblQQ.Location = new Point(14, 162);
            this.lblQQ.Name = "lblContactId";
            this.lblQQ.Size = new Size(42, 14);
            this.lblQQ.TabIndex = 1;
            this.lblQQ.Text = "同时用于证明是正式客户,审批通过时系统会提示您.";
            // lnkQQ
            this.lnkQQ.AutoSize = true;
            this.lnkQQ.Location = new Point(14, 224);
            this.lnkQQ.Name = "lnkQQ";
            this.lnkQQ.Size = new Size(160, 14);
            this.lnkQQ.TabIndex = 4;
            this.lnkQQ.TabStop = true;
            this.lnkQQ.Text = "www.vendor-service.example";
            this.lnkQQ.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkQQ_LinkClicked);
            // simpleButton1
            this.simpleButton1.Location = new Point(214, 218);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new Size(87, 27);
            this.simpleButton1.TabIndex = 5;
            this.simpleButton1.Text = "读取配置文件";
            this.simpleButton1.Visible = false;
            this.simpleButton1.Click += new EventHandler(this.simpleButton1_Click);
            // GetTryProductFrm
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(503, 250);
            base.Controls.Add(this.simpleButton1);
            base.Controls.Add(this.lnkQQ);
            base.Controls.Add(this.groupControl1);
            base.Controls.Add(this.btnUpdate);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "GetTryProductFrm";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "免费产品使用";
            base.Load += new EventHandler(this.GetTryProductFrm_Load);
            ((ISupportInitialize) this.txtCompanyName.Properties).EndInit();
            ((ISupportInitialize) this.txtAddress.Properties).EndInit();
            ((ISupportInitialize) this.txtContactUser.Properties).EndInit();
            ((ISupportInitialize) this.txtTel.Properties).EndInit();
            ((ISupportInitialize) this.groupControl1).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((ISupportInitialize) this.txtQQ.Properties).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
