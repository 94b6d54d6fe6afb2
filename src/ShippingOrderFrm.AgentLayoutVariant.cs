/*
 * Adds editors to the layOrder container for an agent code and name, a customer code and name, a
 * delivery warehouse and a gMaster grid. The code and warehouse editors each have one combo button
 * whose ButtonClick goes to its own handler. The two name boxes are disabled, so the user cannot
 * type into them. Dispose releases the components container.
 */
namespace RaldeRel {
    partial class ShippingOrderFrm {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            // Only the components container is disposed here, and only when called with disposing
            // true; the base class then releases the form.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShippingOrderFrm));
            this.txtCustomerCode1 = new DevExpress.XtraEditors.HyperLinkEdit();
            this.txtCustomerName2 = new DevExpress.XtraEditors.TextEdit();
            this.txtwarehousename1 = new DevExpress.XtraEditors.ButtonEdit();
            this.txtagentcode1 = new DevExpress.XtraEditors.HyperLinkEdit();
            this.txtagentname = new DevExpress.XtraEditors.TextEdit();
            this.gMaster = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.layOrder)).BeginInit();
            this.layOrder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcOrder)).BeginInit();
            this.SuspendLayout();
            // 
            // layOrder
            // 
            this.layOrder.Controls.Add(this.gMaster);
            this.layOrder.Controls.Add(this.txtCustomerCode1);
            this.layOrder.Controls.Add(this.txtCustomerName2);
            this.layOrder.Controls.Add(this.txtagentname);
            this.layOrder.Controls.Add(this.txtwarehousename1);
            this.layOrder.Controls.Add(this.txtagentcode1);
            // 
            // repositoryItemTextEditQuantity
            // 
            this.repositoryItemTextEditQuantity.NullValuePrompt = "";
            // 
            // lcOrder
            // 
            this.lcOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // txtCode
            // 
            this.txtCode.Properties.NullValuePrompt = "";
            // 
            // txtName
            // 
            this.txtName.Properties.NullValuePrompt = "";
            // 
            // txtRemarks
            // 
            this.txtRemarks.Properties.NullValuePrompt = "";
            // 
            // txtEntryDate
            // 
            this.txtEntryDate.Properties.NullValuePrompt = "";
            // 
            // txtid
            // 
            this.txtid.Properties.NullValuePrompt = "";
            // 
            // txtCustomerCode1
            // 
            this.txtCustomerCode1.EditValue = "";
            this.txtCustomerCode1.Location = new System.Drawing.Point(509, 62);
            this.txtCustomerCode1.Name = "txtCustomerCode1";
            this.txtCustomerCode1.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCustomerCode1.Properties.Appearance.Options.UseFont = true;
            this.txtCustomerCode1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtCustomerCode1.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.txtCustomerCode1.Properties.NullValuePrompt = "客户编号";
            this.txtCustomerCode1.Size = new System.Drawing.Size(87, 23);
            this.txtCustomerCode1.TabIndex = 443;
            this.txtCustomerCode1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtCustomerCode1_ButtonClick);
            // 
            // txtCustomerName2
            // 
            this.txtCustomerName2.Enabled = false;
            this.txtCustomerName2.Location = new System.Drawing.Point(602, 62);
            this.txtCustomerName2.Name = "txtCustomerName2";
            this.txtCustomerName2.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCustomerName2.Properties.Appearance.Options.UseFont = true;
            this.txtCustomerName2.Properties.NullValuePrompt = "客户名称";
            this.txtCustomerName2.Size = new System.Drawing.Size(230, 23);
            this.txtCustomerName2.StyleController = this.layOrder;
            this.txtCustomerName2.TabIndex = 444;
            // 
            // txtwarehousename1
            // 
            this.txtwarehousename1.EditValue = "";
            this.txtwarehousename1.Location = new System.Drawing.Point(509, 86);
            this.txtwarehousename1.Name = "txtwarehousename1";
            this.txtwarehousename1.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtwarehousename1.Properties.Appearance.Options.UseFont = true;
            this.txtwarehousename1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtwarehousename1.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.txtwarehousename1.Properties.NullValuePrompt = "交货仓";
            this.txtwarehousename1.Properties.ReadOnly = true;
            this.txtwarehousename1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.txtwarehousename1.Size = new System.Drawing.Size(147, 23);
            this.txtwarehousename1.TabIndex = 0;
            this.txtwarehousename1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtwarehousename1_ButtonClick);
            // 
            // txtagentcode1
            // 
            this.txtagentcode1.EditValue = "";
            this.txtagentcode1.Location = new System.Drawing.Point(509, 38);
            this.txtagentcode1.Name = "txtagentcode1";
            this.txtagentcode1.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtagentcode1.Properties.Appearance.Options.UseFont = true;
            this.txtagentcode1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtagentcode1.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.txtagentcode1.Properties.NullValuePrompt = "经纪人编号";
            this.txtagentcode1.Size = new System.Drawing.Size(90, 23);
            this.txtagentcode1.TabIndex = 0;
            this.txtagentcode1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtagentcode1_ButtonClick);
            // 
            // txtagentname
            // 
            this.txtagentname.Enabled = false;
            this.txtagentname.Location = new System.Drawing.Point(602, 38);
            this.txtagentname.Name = "txtagentname";
            this.txtagentname.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtagentname.Properties.Appearance.Options.UseFont = true;
            this.txtagentname.Properties.NullValuePrompt = "经纪人名称";
            this.txtagentname.Size = new System.Drawing.Size(230, 23);
            this.txtagentname.StyleController = this.layOrder;
            this.txtagentname.TabIndex = 0;
            // 
            // gMaster
            // 
            this.gMaster.Location = new System.Drawing.Point(5, 110);
            this.gMaster.MainView = this.gridView1;
            this.gMaster.Name = "gMaster";
            this.gMaster.Size = new System.Drawing.Size(830, 391);
            this.gMaster.TabIndex = 203;
            this.gMaster.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gMaster;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // ShippingOrderFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(840, 500);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ShippingOrderFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.BaseOrderFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layOrder)).EndInit();
            this.layOrder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcOrder)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.HyperLinkEdit txtCustomerCode1;
        private DevExpress.XtraEditors.TextEdit txtCustomerName2;
        private DevExpress.XtraEditors.TextEdit txtagentname;
        private DevExpress.XtraEditors.ButtonEdit txtwarehousename1;
        private DevExpress.XtraEditors.HyperLinkEdit txtagentcode1;
        private DevExpress.XtraGrid.GridControl gMaster;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    }
}
