/*
 * Edit form for one role's name, remark and enabled flag. LoadData fills the fields from
 * RoleManager by PrimaryKeyValue, and clears them through Add when no role is found. On save,
 * UpdateData checks that the name is filled and not already taken. It then updates or adds the
 * role depending on the key, writes a log entry and raises OnChanged.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZalbeRio.Common;
using ZalbeRio.BLL;
using ZalbeRio.Data;
using ZalbeRio.DevControlEx;
using System.Reflection;

namespace RaldeRel 
{
	/// <summary>
	/// 角色-编辑窗体。
	/// </summary>
	public class RoleEditFrm : BaseCommonEditFrm
	{
		private System.ComponentModel.IContainer components;

		private DevExpress.XtraEditors.CheckEdit chkEnabled;
		private DevExpress.XtraEditors.MemoEdit txtRemark;
		private DevExpress.XtraEditors.LabelControl lblRemark;
		private DevExpress.XtraEditors.TextEdit txtName;
		private DevExpress.XtraEditors.LabelControl lblEnabled;
		private DevExpress.XtraEditors.LabelControl lblRole;

		public RoleEditFrm()
		{
			InitializeComponent();
		}

		public RoleEditFrm(int id)
			: base(id)
		{
			InitializeComponent();
		}

        protected override string CurrentModuleId 
        {
            get 
            {
                return ModuleID.Role;
            }
        }

		private void RoleEditFrm_Load(object sender, System.EventArgs e)
		{
            //标题栏信息
			string strTitle = string.Format("{0}-{1}",CurrentModuleItem.Title,(PrimaryKeyValue>0 ? "修改" : "增加"));
			SetFromInfo(this,strTitle,null);			
		}

		protected override bool UpdateData()
		{
			DataEventArgs args;
            string strName, strRemark;
            bool bEnabled;

			strName = txtName.Text.Trim();
            strRemark = txtRemark.Text;
            bEnabled = chkEnabled.Checked;

            // An empty name stops the save. The helper is given lblRole, the red required-field
            // label.
            if (TextEditHelper.IsNullOrEmpty(txtName, lblRole)) return false;
            // A duplicate name aborts before any write and puts focus back on the name box.
            if (RoleManager.ExistsName(PrimaryKeyValue, strName))
            {
                MsgBox("指定的角色名称已经存在，请更换。");
                txtName.Focus();
                return false;            
            }

			// A nonzero key updates the existing role, while zero adds a new one.
			if(PrimaryKeyValue != 0)
			{
				RoleManager.Update(PrimaryKeyValue, strName, strRemark, bEnabled);
				LogWrite(this,MethodBase.GetCurrentMethod(),ActionType.Modify, "角色信息-" + strName);
			}
			else
			{
                RoleManager.Add(strName, strRemark, bEnabled);
				LogWrite(this,MethodBase.GetCurrentMethod(),ActionType.New, "角色信息-" + strName);				
			}

			// The change event is raised only after a write succeeds, so listeners refresh just
			// then.
			args = new DataEventArgs();
			args.Changed = true;
			OnChanged(args);

			return true;
		}

		protected override void Add()
		{
            // New roles start enabled with empty text fields.
            chkEnabled.Checked = true;
			txtRemark.Text = "";
            txtName.Text = "";
		}

		protected override void LoadData()
		{
			TRole currenRole;
			currenRole = RoleManager.Get(PrimaryKeyValue);
            // When no role exists for the key, the fields are reset as for a new role instead of
            // failing.
            if (currenRole == null)
            {
                Add();
                return;
            }
			txtRemark.Text = currenRole.Remark;
			txtName.Text = currenRole.RoleName;
			chkEnabled.Checked = currenRole.Enabled;
			
		}

        protected override void LoadDefaultData()
        {
            base.LoadDefaultData();
        }		

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoleEditFrm));
			this.lblEnabled = new DevExpress.XtraEditors.LabelControl();
			this.txtRemark = new DevExpress.XtraEditors.MemoEdit();
			this.lblRemark = new DevExpress.XtraEditors.LabelControl();
			this.txtName = new DevExpress.XtraEditors.TextEdit();
			this.lblRole = new DevExpress.XtraEditors.LabelControl();
			this.chkEnabled = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.gpMain)).BeginInit();
			this.gpMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkEnabled.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// gpMain
			// 
			this.gpMain.Controls.Add(this.lblEnabled);
			this.gpMain.Controls.Add(this.txtRemark);
			this.gpMain.Controls.Add(this.lblRemark);
			this.gpMain.Controls.Add(this.txtName);
			this.gpMain.Controls.Add(this.lblRole);
			this.gpMain.Controls.Add(this.chkEnabled);
			this.gpMain.Size = new System.Drawing.Size(272, 150);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(150, 160);
			this.btnCancel.TabStop = false;
			// 
			// btnUpdate
			// 
			this.btnUpdate.Location = new System.Drawing.Point(41, 160);
			// 
			// chkEnabled
			// 
			this.chkEnabled.Location = new System.Drawing.Point(75, 120);
			this.chkEnabled.Name = "chkEnabled";
			this.chkEnabled.Properties.Caption = "";
			this.chkEnabled.Size = new System.Drawing.Size(39, 19);
			this.chkEnabled.TabIndex = 8;
			// 
			// txtRemark
			// 
			this.txtRemark.Location = new System.Drawing.Point(75, 50);
			this.txtRemark.Name = "txtRemark";
			this.txtRemark.Properties.MaxLength = 500;
			this.txtRemark.Size = new System.Drawing.Size(175, 63);
			this.txtRemark.TabIndex = 7;
			this.txtRemark.UseOptimizedRendering = true;
			// 
			// lblRemark
			// 
			this.lblRemark.Location = new System.Drawing.Point(30, 50);
			this.lblRemark.Name = "lblRemark";
			this.lblRemark.Size = new System.Drawing.Size(24, 14);
			this.lblRemark.TabIndex = 3;
			this.lblRemark.Text = resources.GetString("lblRemark.Text");
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(75, 20);
			this.txtName.Name = "txtName";
			this.txtName.Properties.MaxLength = 50;
			this.txtName.Size = new System.Drawing.Size(175, 20);
			this.txtName.TabIndex = 4;
			// 
			// lblEnabled
			// 
			this.lblEnabled.Location = new System.Drawing.Point(30, 120);
			this.lblEnabled.Name = "lblEnabled";
			this.lblEnabled.Size = new System.Drawing.Size(24, 14);
			this.lblEnabled.TabIndex = 5;
			this.lblEnabled.Text = resources.GetString("lblEnabled.Text");
			// 
			// lblRole
			// 
			this.lblRole.Appearance.ForeColor = System.Drawing.Color.Red;
			this.lblRole.Location = new System.Drawing.Point(30, 20);
			this.lblRole.Name = "lblRole";
			this.lblRole.Size = new System.Drawing.Size(36, 14);
			this.lblRole.TabIndex = 6;
			this.lblRole.Text = resources.GetString("lblRole.Text");
			// 
			// RoleEditFrm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(272, 227);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RoleEditFrm";
			this.Text = "RoleEditFrm";
			this.Load += new System.EventHandler(this.RoleEditFrm_Load);
			((System.ComponentModel.ISupportInitialize)(this.gpMain)).EndInit();
			this.gpMain.ResumeLayout(false);
			this.gpMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkEnabled.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
