/*
 * A read-only message viewer form. On Load it sets the caption, locks the text fields, then
 * fetches the message for MessageId through MessageManager and fills the title, sender, send time
 * and rich-text body. After that it shows the first attachment's title as a link, marks the
 * message read and writes a view log. Opening the link saves the attachment under the
 * application's files\download folder and opens it. The Close button raises DataChanged before the
 * form closes.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using System.Linq;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    public class MessageDetailsFrm : BaseFrm
    {

        #region ====字段====

        /// <summary>
        /// Backing delegate for the DataChanged event. The add and remove accessors change it
        /// through compare-exchange loops, and OnChanged invokes it.
        /// </summary>
        private DataChangedEventHandler DataChangedEvent;

        /// <summary>
        /// LoadData queries only when this is greater than 0. At zero or below, the form opens with
        /// every field empty.
        /// </summary>
        private int MessageId = 0;

        /// <summary>
        /// Holds the first attachment of the loaded message, or null when there is none. The
        /// download handler reads its Title, Content and AttId.
        /// </summary>
        private TUserMessageAttachment AttachmentItem = null;

        #endregion


        #region ====公开事件和方法====

        public event DataChangedEventHandler DataChanged
        {
            add
            {
                //多线程安全的加法
                DataChangedEventHandler preHandler;
                DataChangedEventHandler newEvent;
                DataChangedEventHandler wouldBeNewValue;
                preHandler = this.DataChangedEvent;
                // Snapshots the current delegate, builds the combined one, and stores it only if
                // the field still equals the snapshot. If another thread changed it meanwhile,
                // CompareExchange returns that newer value and the loop retries from it.
                do
                {
                    newEvent = preHandler;
                    wouldBeNewValue = (DataChangedEventHandler)Delegate.Combine(newEvent, value);
                    preHandler = System.Threading.Interlocked.CompareExchange<DataChangedEventHandler>(ref this.DataChangedEvent, wouldBeNewValue, newEvent);
                } while (preHandler != newEvent);
            }
            remove
            {
                //多线程安全的减法
                DataChangedEventHandler preHandler;
                DataChangedEventHandler newEvent;
                DataChangedEventHandler wouldBeNewValue;
                preHandler = this.DataChangedEvent;
                // Same retry scheme as add. Delegate.Remove returns the list unchanged when the
                // handler is not in it, so the loop then ends after one pass.
                do
                {
                    newEvent = preHandler;
                    wouldBeNewValue = (DataChangedEventHandler)Delegate.Remove(newEvent, value);
                    preHandler = System.Threading.Interlocked.CompareExchange<DataChangedEventHandler>(ref this.DataChangedEvent, wouldBeNewValue, newEvent);
                } while (preHandler != newEvent);
            }
        }


        #endregion


        #region ====窗体基本事件====

        public MessageDetailsFrm()
        {
            InitializeComponent();
        }

        private void MessageDetailsFrm_Load(object sender, EventArgs e)
        {
            base.SetFromInfo(this, "消息");  //加载标题
            this.LoadDefaultData();
            LoadData();
        }

        #endregion


        #region ====数据加载以及存储更新====

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Subscribers are notified with true on every close by this button, whether or not
            // anything was viewed or downloaded.
            DataEventArgs eData = new DataEventArgs(true);
            this.OnChanged(eData);
            this.Close();
        }

        /// <summary>
        /// 加载默认行数据
        /// </summary>
        private void LoadDefaultData()
        {
            this.txtTitle.Properties.ReadOnly = true;
            this.txtSendUser.Properties.ReadOnly = true;
            this.txtSendDt.Properties.ReadOnly = true;
            this.txtContent.ReadOnly = true;

            this.hlAtt.SetToolTipText("查看附件", "查看附件");
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadData()
        {
            try
            {
                VUserMessageList item = null;
                // Returns before any query, so no read update or log happens without a positive
                // id.
                if(MessageId > 0)
                {
                    item = MessageManager.Get(MessageId);
                }
                else
                {
                    return;
                }

                if(item == null)
                {
                    BaseFrm.MsgBox("消息内容不存在");
                    return;
                }
                txtTitle.Text = item.Title;
                txtSendUser.Text = item.SentUser;
                // Shown as a 24-hour time with seconds.
                txtSendDt.Text = item.SendDt.ToString("yyyy-MM-dd HH:mm:ss");

                txtContent.RtfText = item.Content;

                // Only the first attachment is kept, so any further attachments get no link.
                AttachmentItem = MessageManager.GetAttachmentList(MessageId).FirstOrDefault();
                if (AttachmentItem != null)
                    hlAtt.Text = AttachmentItem.Title;

                // Runs only after the fields are filled. An exception earlier skips both the read
                // update and the log and shows the error text instead.
                MessageManager.ReadUpdateMessage(MessageId);
                LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.View, "查看消息：" + this.txtTitle.Text);

            }
            catch (Exception ex)
            {
                BaseFrm.MsgBox("加载数据错误：" + ex.Message);
            }
        }

        private void hlAtt_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            // The checks run in order: empty link text, then the user's confirmation, then a
            // missing attachment. The prompt can therefore appear even though nothing is
            // downloaded afterwards.
            if (string.IsNullOrEmpty(this.hlAtt.Text))
            {
                return;
            }
            if (!BaseFrm.MsgBox("是否下载附件？", MsgType.Ask))
            {
                return;
            }
            if (AttachmentItem == null)
                return;
            try
            {
                // The server's year-month goes into the file name. A title "report.pdf" becomes
                // files\download\report_<yyyy-MM>.pdf under the startup path.
                string date = BaseManager.GetServerDateTime().ToString("yyyy-MM");

                string pathFolder = "", fileName = "", ext = "", filePath = "";

                pathFolder = string.Format("{0}\\files\\download\\", Application.StartupPath);
                fileName = FileHelper.GetFileNameWithoutExtension(AttachmentItem.Title);
                ext = FileHelper.GetFileExtName(AttachmentItem.Title);
                FileHelper.CreateFolder(pathFolder);

                // Downloading the same title again in the same server month produces the same
                // path.
                filePath =  string.Format("{0}{1}_{2}.{3}", pathFolder, fileName, date, ext);
                FileHelper.SaveFile(AttachmentItem.Content, filePath);
                // The download is recorded only after SaveFile returns without throwing.
                MessageManager.UpdateAttachmentDownInfo(AttachmentItem.AttId);
                Utils.OpenExploreFile(filePath);

            }
            catch (Exception ex)
            {
                BaseFrm.MsgBox("附件下载出错，" + ex.Message, MsgType.Msg);
            }          
        }


        private void OnChanged(DataEventArgs e)
        {
            // Does nothing when no handler is subscribed.
            if (DataChangedEvent != null)
                this.DataChangedEvent(e);
        }

        #endregion

        #region ====其他私有方法====


        /// <summary>
        /// Disposes the designer's component container when called with disposing set, then defers
        /// to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gcMain = new DevExpress.XtraEditors.GroupControl();
            this.lblContent = new DevExpress.XtraEditors.LabelControl();
            this.txtContent = new DevExpress.XtraRichEdit.RichEditControl();
            this.txtTitle = new DevExpress.XtraEditors.TextEdit();
            this.lblAtt = new DevExpress.XtraEditors.LabelControl();
            this.hlAtt = new DevExpress.XtraEditors.HyperLinkEdit();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.txtSendDt = new DevExpress.XtraEditors.TextEdit();
            this.txtSendUser = new DevExpress.XtraEditors.TextEdit();
            this.lblSendDt = new DevExpress.XtraEditors.LabelControl();
            this.lblSendUser = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).BeginInit();
            this.gcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendDt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlAtt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gcMain
            // 
            this.gcMain.Controls.Add(this.lblTitle);
            this.gcMain.Controls.Add(this.txtSendDt);
            this.gcMain.Controls.Add(this.txtSendUser);
            this.gcMain.Controls.Add(this.hlAtt);
            this.gcMain.Controls.Add(this.lblAtt);
            this.gcMain.Controls.Add(this.txtContent);
            this.gcMain.Controls.Add(this.lblContent);
            this.gcMain.Controls.Add(this.lblSendDt);
            this.gcMain.Controls.Add(this.lblSendUser);
            this.gcMain.Controls.Add(this.txtTitle);
            this.gcMain.Location = new System.Drawing.Point(12, 12);
            this.gcMain.Name = "gcMain";
            this.gcMain.ShowCaption = false;
            this.gcMain.Size = new System.Drawing.Size(640, 515);
            this.gcMain.TabIndex = 3;
            this.gcMain.Text = "消息";
            // 
            // lblContent
            // 
            this.lblContent.Location = new System.Drawing.Point(18, 78);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(24, 14);
            this.lblContent.TabIndex = 0;
            this.lblContent.Text = "内容";
            // 
            // txtContent
            // 
            this.txtContent.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.txtContent.EnableToolTips = true;
            this.txtContent.Location = new System.Drawing.Point(74, 75);
            this.txtContent.Name = "txtContent";
            this.txtContent.Options.CopyPaste.MaintainDocumentSectionSettings = false;
            this.txtContent.Options.Fields.UseCurrentCultureDateTimeFormat = false;
            this.txtContent.Options.HorizontalRuler.ShowLeftIndent = false;
            this.txtContent.Options.HorizontalRuler.ShowRightIndent = false;
            this.txtContent.Options.HorizontalRuler.ShowTabs = false;
            this.txtContent.Options.HorizontalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            this.txtContent.Options.MailMerge.KeepLastParagraph = true;
            this.txtContent.Options.Printing.PrintPreviewFormKind = DevExpress.XtraRichEdit.PrintPreviewFormKind.Bars;
            this.txtContent.Options.VerticalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            this.txtContent.Size = new System.Drawing.Size(544, 403);
            this.txtContent.TabIndex = 8;
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(74, 15);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(544, 20);
            this.txtTitle.TabIndex = 1;
            // 
            // lblAtt
            // 
            this.lblAtt.Location = new System.Drawing.Point(18, 491);
            this.lblAtt.Name = "lblAtt";
            this.lblAtt.Size = new System.Drawing.Size(24, 14);
            this.lblAtt.TabIndex = 0;
            this.lblAtt.Text = "附件";
            // 
            // hlAtt
            // 
            this.hlAtt.Location = new System.Drawing.Point(74, 488);
            this.hlAtt.Name = "hlAtt";
            this.hlAtt.Size = new System.Drawing.Size(544, 20);
            this.hlAtt.TabIndex = 9;
            this.hlAtt.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hlAtt_OpenLink);
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(18, 18);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(24, 14);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "标题";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(561, 533);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtSendDt
            // 
            this.txtSendDt.Location = new System.Drawing.Point(431, 45);
            this.txtSendDt.Name = "txtSendDt";
            this.txtSendDt.Size = new System.Drawing.Size(187, 20);
            this.txtSendDt.TabIndex = 1;
            // 
            // txtSendUser
            // 
            this.txtSendUser.Location = new System.Drawing.Point(74, 45);
            this.txtSendUser.Name = "txtSendUser";
            this.txtSendUser.Size = new System.Drawing.Size(187, 20);
            this.txtSendUser.TabIndex = 1;
            // 
            // lblSendDt
            // 
            this.lblSendDt.Location = new System.Drawing.Point(377, 48);
            this.lblSendDt.Name = "lblSendDt";
            this.lblSendDt.Size = new System.Drawing.Size(48, 14);
            this.lblSendDt.TabIndex = 0;
            this.lblSendDt.Text = "发送日期";
            // 
            // lblSendUser
            // 
            this.lblSendUser.Location = new System.Drawing.Point(18, 48);
            this.lblSendUser.Name = "lblSendUser";
            this.lblSendUser.Size = new System.Drawing.Size(36, 14);
            this.lblSendUser.TabIndex = 0;
            this.lblSendUser.Text = "发送人";
            // 
            // MessageDetailsFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 562);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.gcMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageDetailsFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "消息";
            this.Load += new System.EventHandler(this.MessageDetailsFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).EndInit();
            this.gcMain.ResumeLayout(false);
            this.gcMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendDt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSendUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hlAtt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl gcMain;
        private DevExpress.XtraRichEdit.RichEditControl txtContent;
        private DevExpress.XtraEditors.TextEdit txtTitle;
        private DevExpress.XtraEditors.LabelControl lblAtt;
        private DevExpress.XtraEditors.LabelControl lblContent;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.HyperLinkEdit hlAtt;
        private DevExpress.XtraEditors.TextEdit txtSendDt;
        private DevExpress.XtraEditors.TextEdit txtSendUser;
        private DevExpress.XtraEditors.LabelControl lblSendDt;
        private DevExpress.XtraEditors.LabelControl lblSendUser;
        #endregion

        #endregion

       
    }
}
