/*
 * A shop search dialog built on DevExpress editors and derived from BaseQueryFrm, which provides
 * gpMain and the query, clear and cancel buttons. The constructor builds every editor through
 * InitializeComponent. The overridden GetWItem then copies each editor's current value into a new
 * WShop and returns it to the base form.
 */
#region namespace
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ZalbeRio.Data;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;
#endregion

namespace RaldeRel
{
    public class ShopQueryFrm : BaseQueryFrm
    {
        // Fields
        private IContainer components = null;
        private LabelControl label1;
        private LabelControl label2;
        private LabelControl label3;
        private LabelControl label4;
        private LabelControl label5;
        private LabelControl label6;
        private LabelControl label7;
        private LabelControl label8;
        private ComboBoxEdit cboBZGridUserContactUser;
        private ComboBoxEdit cboBZTreeShopArea;
        private ComboBoxEdit cboEnabled;
        private TextEdit cboShopCode;
        private TextEdit txtAddress;
        private TextEdit txtMobile;
        private TextEdit txtShopName;
        private TextEdit txtTel;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ShopQueryFrm()
        {
            this.InitializeComponent();
        }

        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShopQueryFrm_Load(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override WBaseEntity GetWItem()
        {
            WShop local1 = new WShop();
            local1.ShopCode = (string)this.cboShopCode.Text;
            local1.ShopName = (string)this.txtShopName.Text;
            // Area ids come from the combo's Tag rather than its Text, so whatever fills this
            // combo must store the selection in Tag.
            local1.AreaId = Utils.ConvertObjectToList(this.cboBZTreeShopArea.Tag, "[", new int[0]);
            local1.Mobile = (string)this.txtMobile.Text;
            local1.Tel = (string)this.txtTel.Text;
            local1.Address = (string)this.txtAddress.Text;
            local1.ContactUser = (string)this.cboBZGridUserContactUser.Text;
            // Enabled comes from the selected item's code, not its displayed text.
            local1.Enabled = ComboBoxEditHelper.GetCodeToBool(this.cboEnabled, null);
            return local1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void LoadDefaultData()
        {
            base.LoadDefaultData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, not during finalization.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Properties are set between BeginInit/SuspendLayout and EndInit/ResumeLayout so layout
        /// runs once at the end. Some Name strings ("cmbArea", "txtCode", "txtName") differ from
        /// their field names, so any lookup by control name must use these strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager manager1 = new ComponentResourceManager(typeof(ShopQueryFrm));
            this.txtTel = new TextEdit();
            this.txtMobile = new TextEdit();
            this.label5 = new LabelControl();
            this.label4 = new LabelControl();
            this.label2 = new LabelControl();
            this.label1 = new LabelControl();
            this.label8 = new LabelControl();
            this.txtAddress = new TextEdit();
            this.label6 = new LabelControl();
            this.label3 = new LabelControl();
            this.label7 = new LabelControl();
            this.cboBZGridUserContactUser = new ComboBoxEdit();
            this.cboBZTreeShopArea = new ComboBoxEdit();
            this.cboEnabled = new ComboBoxEdit();
            this.cboShopCode = new TextEdit();
            this.txtShopName = new TextEdit();
            ((ISupportInitialize)this.gpMain).BeginInit();
            this.gpMain.SuspendLayout();
            ((ISupportInitialize)this.txtTel.Properties).BeginInit();
            ((ISupportInitialize)this.txtMobile.Properties).BeginInit();
            ((ISupportInitialize)this.txtAddress.Properties).BeginInit();
            ((ISupportInitialize)this.cboBZGridUserContactUser.Properties).BeginInit();
            ((ISupportInitialize)this.cboBZTreeShopArea.Properties).BeginInit();
            ((ISupportInitialize)this.cboEnabled.Properties).BeginInit();
            ((ISupportInitialize)this.cboShopCode.Properties).BeginInit();
            ((ISupportInitialize)this.txtShopName.Properties).BeginInit();
            this.SuspendLayout();
            this.gpMain.Controls.Add(this.cboEnabled);
            this.gpMain.Controls.Add(this.cboBZTreeShopArea);
            this.gpMain.Controls.Add(this.cboBZGridUserContactUser);
            this.gpMain.Controls.Add(this.label1);
            this.gpMain.Controls.Add(this.label2);
            this.gpMain.Controls.Add(this.label8);
            this.gpMain.Controls.Add(this.label4);
            this.gpMain.Controls.Add(this.txtAddress);
            this.gpMain.Controls.Add(this.label7);
            this.gpMain.Controls.Add(this.label6);
            this.gpMain.Controls.Add(this.label5);
            this.gpMain.Controls.Add(this.txtTel);
            this.gpMain.Controls.Add(this.txtShopName);
            this.gpMain.Controls.Add(this.cboShopCode);
            this.gpMain.Controls.Add(this.txtMobile);
            this.gpMain.Controls.Add(this.label3);
            this.gpMain.Size = new Size(300, 260);
            this.btnQuery.Location = new Point(0x69, 270);
            this.btnQuery.Size = new Size(80, 0x1a);
            this.btnQuery.TabIndex = 8;
            this.btnCancel.Location = new Point(0xc3, 270);
            this.btnCancel.Size = new Size(80, 0x1a);
            this.btnCancel.TabIndex = 0;
            this.btnClear.Location = new Point(30, 270);
            this.btnClear.Size = new Size(60, 0x1a);
            this.btnClear.TabIndex = 0;
            this.txtTel.Location = new Point(90, 80);
            this.txtTel.Name = "txtTel";
            this.txtTel.Properties.MaxLength = 20;
            this.txtTel.Size = new Size(180, 20);
            this.txtTel.TabIndex = 2;
            this.txtMobile.Location = new Point(90, 110);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Properties.MaxLength = 20;
            this.txtMobile.Size = new Size(180, 20);
            this.txtMobile.TabIndex = 3;
            this.label5.Location = new Point(30, 80);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x18, 14);
            this.label5.TabIndex = 0;
            this.label5.Text = "状态";
            this.label4.Location = new Point(30, 110);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x18, 14);
            this.label4.TabIndex = 0;
            this.label4.Text = "联系人";
            this.label2.Location = new Point(30, 50);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x30, 14);
            this.label2.TabIndex = 0;
            this.label2.Text = "名称";
            this.label1.Location = new Point(30, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x30, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "编码";
            this.label8.Location = new Point(30, 230);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x18, 14);
            this.label8.TabIndex = 0;
            this.label8.Text = "状态";
            this.txtAddress.Location = new Point(90, 170);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Properties.MaxLength = 20;
            this.txtAddress.Size = new Size(180, 20);
            this.txtAddress.TabIndex = 5;
            this.label6.Location = new Point(30, 170);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x18, 14);
            this.label6.TabIndex = 0;
            this.label6.Text = "地址";
            this.label3.Location = new Point(30, 140);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x24, 14);
            this.label3.TabIndex = 0;
            this.label3.Text = "手机";
            this.label7.Location = new Point(30, 200);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x30, 14);
            this.label7.TabIndex = 0;
            this.label7.Text = "区域";
            this.cboBZGridUserContactUser.Location = new Point(90, 140);
            this.cboBZGridUserContactUser.Name = "cboBZGridUserContactUser";
            this.cboBZGridUserContactUser.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.cboBZGridUserContactUser.Size = new Size(180, 20);
            this.cboBZGridUserContactUser.TabIndex = 4;
            this.cboBZTreeShopArea.Location = new Point(90, 200);
            this.cboBZTreeShopArea.Name = "cmbArea";
            this.cboBZTreeShopArea.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.cboBZTreeShopArea.Size = new Size(180, 20);
            this.cboBZTreeShopArea.TabIndex = 6;
            this.cboEnabled.Location = new Point(90, 230);
            this.cboEnabled.Name = "cboEnabled";
            this.cboEnabled.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.cboEnabled.Size = new Size(180, 20);
            this.cboEnabled.TabIndex = 7;
            this.cboShopCode.Location = new Point(90, 20);
            this.cboShopCode.Name = "txtCode";
            this.cboShopCode.Properties.MaxLength = 20;
            this.cboShopCode.Size = new Size(180, 20);
            this.cboShopCode.TabIndex = 0;
            this.txtShopName.Location = new Point(90, 50);
            this.txtShopName.Name = "txtName";
            this.txtShopName.Properties.MaxLength = 20;
            this.txtShopName.Size = new Size(180, 20);
            this.txtShopName.TabIndex = 1;
            this.AutoScaleDimensions = new SizeF(7f, 14f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(300, 310);
            this.Icon = (Icon)manager1.GetObject("$this.Icon");
            this.Name = "ShopQueryFrm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ShopQueryFrm";
            this.Load += new EventHandler(this.ShopQueryFrm_Load);
            ((ISupportInitialize)this.gpMain).EndInit();
            this.gpMain.ResumeLayout(false);
            this.gpMain.PerformLayout();
            ((ISupportInitialize)this.txtTel.Properties).EndInit();
            ((ISupportInitialize)this.txtMobile.Properties).EndInit();
            ((ISupportInitialize)this.txtAddress.Properties).EndInit();
            ((ISupportInitialize)this.cboBZGridUserContactUser.Properties).EndInit();
            ((ISupportInitialize)this.cboBZTreeShopArea.Properties).EndInit();
            ((ISupportInitialize)this.cboEnabled.Properties).EndInit();
            ((ISupportInitialize)this.cboShopCode.Properties).EndInit();
            ((ISupportInitialize)this.txtShopName.Properties).EndInit();
            base.ResumeLayout(false);
        }
    }
}
