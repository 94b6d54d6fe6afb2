/*
 * A dialog for one customer's password: it shows the customer's code, mobile and name read-only
 * and lets the user view and change the password. The constructor stores the customer id, and the
 * Load event runs LoadData, which fetches the customer and fills the fields. OK sends the typed
 * password to CustomerManager.UpdatePassword. Only a result code of 1 counts as success: the
 * returned Guid is passed to DataServiceHelper.BXCustomerInfo, a success message is shown and the
 * form closes. Any other code shows an error and leaves the form open for another try.
 */
namespace RaldeRel
{
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using ZalbeRio.BLL;
    using ZalbeRio.Common;
    using ZalbeRio.Data;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class CustomerPasswordFrm : BaseFrm
    {
        /// <summary>
        /// Set once in the constructor and read by LoadData and btnOK_Click, so the whole form
        /// works on a single customer.
        /// </summary>
        private int CustomerId;
        private IContainer components = null;
        private DevExpress.XtraEditors.TextEdit txtCustomerName;
        private DevExpress.XtraEditors.LabelControl lblCustomerName;
        private DevExpress.XtraEditors.LabelControl lblPassword;
        private DevExpress.XtraEditors.TextEdit txtMobile;
        private DevExpress.XtraEditors.LabelControl lblMobile;
        private DevExpress.XtraEditors.TextEdit txtCustomerCode;
        private DevExpress.XtraEditors.LabelControl lblCustomerCode;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraBars.BarManager bmMain;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.ButtonEdit txtPassword;

        /// <summary>
        /// 修改指定客户的网站密码
        /// </summary>
        public CustomerPasswordFrm(int customerId)
        {
            this.InitializeComponent();
            this.CustomerId = customerId;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Guid gId;
            // gId is used only on the success path.
            if (CustomerManager.UpdatePassword(this.CustomerId, this.txtPassword.Text, out gId).Code == 1)
            {
                DataServiceHelper.BXCustomerInfo(gId);
                BaseFrm.MsgBox(Lang.GetLang_1003);
                base.Close();
            }
            else
            {
                BaseFrm.MsgBox(Lang.GetLang_1004, MsgType.Error, null);
            }
        }

        private void CustomerPasswordFrm_Load(object sender, EventArgs e)
        {
            this.LoadData();
        }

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
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CustomerPasswordFrm));
            this.lblCustomerName = new DevExpress.XtraEditors.LabelControl();
            this.lblPassword = new DevExpress.XtraEditors.LabelControl();
            this.txtMobile = new DevExpress.XtraEditors.TextEdit();
            this.lblMobile = new DevExpress.XtraEditors.LabelControl();
            this.txtCustomerCode = new DevExpress.XtraEditors.TextEdit();
            this.lblCustomerCode = new DevExpress.XtraEditors.LabelControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.bmMain = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.txtPassword = new DevExpress.XtraEditors.ButtonEdit();
            this.txtCustomerName = new DevExpress.XtraEditors.TextEdit();
            ((ISupportInitialize) this.bmMain).BeginInit();
            ((ISupportInitialize) this.txtMobile.Properties).BeginInit();
            ((ISupportInitialize) this.txtCustomerCode.Properties).BeginInit();
            ((ISupportInitialize) this.txtPassword.Properties).BeginInit();
            ((ISupportInitialize) this.txtCustomerName.Properties).BeginInit();
            base.SuspendLayout();
            this.lblCustomerName.Location = new Point(45, 0x5c);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new Size(0x30, 14);
            this.lblCustomerName.TabIndex = 2;
            this.lblCustomerName.Text = "姓名";
            this.lblPassword.Location = new Point(0x2d, 0x7a);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(0x18, 14);
            this.lblPassword.TabIndex = 2;
            this.lblPassword.Text = "密码";
            this.txtMobile.Location = new Point(0x79, 0x3a);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Properties.ReadOnly = true;
            this.txtMobile.Size = new Size(0xde, 20);
            this.txtMobile.TabIndex = 0;
            this.lblMobile.Location = new Point(0x2d, 0x3e);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Size = new Size(0x24, 14);
            this.lblMobile.TabIndex = 2;
            this.lblMobile.Text = "手机";
            this.txtCustomerCode.Location = new Point(0x79, 0x1c);
            this.txtCustomerCode.Name = "txtCustomerCode";
            this.txtCustomerCode.Properties.ReadOnly = true;
            this.txtCustomerCode.Size = new Size(0xde, 20);
            this.txtCustomerCode.TabIndex = 0;
            this.lblCustomerCode.Location = new Point(0x2d, 0x1f);
            this.lblCustomerCode.Name = "lblCustomerCode";
            this.lblCustomerCode.Size = new Size(0x30, 14);
            this.lblCustomerCode.TabIndex = 2;
            this.lblCustomerCode.Text = "代码";
            this.btnOK.Image = (Image) resources.GetObject("btnOK.Image");
            this.btnOK.Location = new Point(0x91, 0x9a);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x52, 0x21);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.bmMain.Bars.AddRange(new Bar[] { this.bar3 });
            this.bmMain.DockControls.Add(this.barDockControlTop);
            this.bmMain.DockControls.Add(this.barDockControlBottom);
            this.bmMain.DockControls.Add(this.barDockControlLeft);
            this.bmMain.DockControls.Add(this.barDockControlRight);
            this.bmMain.Form = this;
            this.bmMain.Items.AddRange(new BarItem[] { this.barStaticItem1 });
            this.bmMain.MaxItemId = 1;
            this.bmMain.StatusBar = this.bar3;
            this.bar3.BarName = "Status Bar";
            this.bar3.CanDockStyle = BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(this.barStaticItem1) });
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status Bar";
            this.barStaticItem1.Caption = "操作提示";
            this.barStaticItem1.Id = 0;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = StringAlignment.Near;
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Location = new Point(0, 0);
            this.barDockControlTop.Size = new Size(0x17d, 0);
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Location = new Point(0, 0xc7);
            this.barDockControlBottom.Size = new Size(0x17d, 0x1b);
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new Point(0, 0);
            this.barDockControlLeft.Size = new Size(0, 0xc7);
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new Point(0x17d, 0);
            this.barDockControlRight.Size = new Size(0, 0xc7);
            this.txtPassword.Location = new Point(0x79, 0x77);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Glyph, "", -1, true, true, false, ImageLocation.MiddleCenter, ((Image) resources.GetObject("txtPassword.Properties.Buttons")), new KeyShortcut(Keys.None), new SerializableAppearanceObject(), null, null, null, true) });
            this.txtPassword.Properties.MaxLength = 10;
            this.txtPassword.Properties.NullValuePrompt = "10位以内的大小写英文字母或数字";
            this.txtPassword.Properties.PasswordChar = '●';
            this.txtPassword.Size = new Size(0xde, 0x16);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.ButtonClick += new ButtonPressedEventHandler(this.txtPassword_ButtonClick);
            this.txtCustomerName.Location = new Point(0x79, 0x59);
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Properties.ReadOnly = true;
            this.txtCustomerName.Size = new Size(0xde, 20);
            this.txtCustomerName.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(0x17d, 0xe2);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.lblPassword);
            base.Controls.Add(this.lblCustomerCode);
            base.Controls.Add(this.lblMobile);
            base.Controls.Add(this.lblCustomerName);
            base.Controls.Add(this.txtCustomerCode);
            base.Controls.Add(this.txtMobile);
            base.Controls.Add(this.txtCustomerName);
            base.Controls.Add(this.txtPassword);
            base.Controls.Add(this.barDockControlLeft);
            base.Controls.Add(this.barDockControlRight);
            base.Controls.Add(this.barDockControlBottom);
            base.Controls.Add(this.barDockControlTop);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "CustomerPasswordFrm";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "修改密码";
            base.Load += new EventHandler(this.CustomerPasswordFrm_Load);
            ((ISupportInitialize) this.bmMain).EndInit();
            ((ISupportInitialize) this.txtMobile.Properties).EndInit();
            ((ISupportInitialize) this.txtCustomerCode.Properties).EndInit();
            ((ISupportInitialize) this.txtPassword.Properties).EndInit();
            ((ISupportInitialize) this.txtCustomerName.Properties).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Runs from the Load event, after InitializeComponent has created the controls. The
        /// customer's id is kept in the name box's Tag.
        /// </summary>
        private void LoadData()
        {
            VCustomer VCustomer = CustomerManager.Get(this.CustomerId);
            this.txtCustomerName.Tag = VCustomer.CustomerId;
            this.txtCustomerName.Text = VCustomer.CustomerName;
            this.txtCustomerCode.Text = VCustomer.CustomerCode;
            this.txtMobile.Text = VCustomer.Mobile;
            // The stored password goes through GetCustomerRealPassword before display, so the user
            // edits and resubmits that converted form.
            this.txtPassword.Text = CustomerManager.GetCustomerRealPassword(VCustomer.Password);
        }

        /// <summary>
        /// PasswordChar masks the box, so this glyph button shows the current text in a message
        /// box.
        /// </summary>
        private void txtPassword_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            string str;
            string str2 = this.txtPassword.Text;
            // An empty box gets a separate message instead of formatting an empty value into the
            // template.
            if (!str2.HasValue())
            {
                str = Lang.GetLang_1002;
            }
            else
            {
                str = string.Format(Lang.GetLang_1001, str2);
            }
            BaseFrm.MsgBox(str, MsgType.Msg, null);
        }
    }
}
