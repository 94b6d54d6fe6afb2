/*
 * Edit form for one pay-subject record, built on the shared edit-form base. The constructor takes
 * a subject and a record key, where a key of 0 means a new record. LoadData shows that subject in
 * the combo box and loads the record's description, or clears the field when no record is found.
 * UpdateData validates the input, rejects duplicate names, then adds or updates the record, writes
 * a log entry and raises OnChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using DevExpress.XtraEditors;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;
using ZalbeRio.Data;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace RaldeRel
{
    public class PaySubjectEditFrm : BaseSharpEditFrm
    {
        Subject CurrentSubject;
        ZalbeRio.Data.TModule CurrModuleItem;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.ComboBoxEdit cboSubject;
        private DevExpress.XtraEditors.TextEdit txtDesc;
        private DevExpress.XtraEditors.LabelControl lblDesc;
        private DevExpress.XtraEditors.LabelControl lblSubject;
        private DevExpress.XtraEditors.CheckEdit chkIsDefault;

        public PaySubjectEditFrm()
        {
            // Keeps the inherited module item; its ModuleId feeds the duplicate check and the add
            // call in UpdateData.
            CurrModuleItem = CurrentModuleItem;
            InitializeComponent();
        }

        public PaySubjectEditFrm(Subject subject, int id)
            : this()
        {
            CurrentSubject = subject;
            // A key of 0 makes UpdateData add a new record; any other value updates that record.
            PrimaryKeyValue = id;
        }

        #region pInherit

        protected override string CurrentModuleId
        {
            get { return ModuleID.PaySubject; }
        }
        protected override bool UpdateData()
        {
            int intSubject;
            string strDesc;
            bool boolIsDefault;

            // The combo's Tag holds the subject value set in LoadData. Input is rejected only when
            // the value is negative and IsNullOrEmpty also reports on lblSubject, so a Tag of 0
            // passes.
            intSubject = cboSubject.Tag.ToInt(0);
            if (intSubject < 0 && cboSubject.IsNullOrEmpty(lblSubject))
            {
                return false;
            }
            // A blank or whitespace-only description is reported against lblDesc and stops the
            // save.
            if (string.IsNullOrWhiteSpace(txtDesc.Text) && txtDesc.IsNullOrEmpty(lblDesc))
            {
                return false;
            }

            strDesc = txtDesc.Text;
            boolIsDefault = chkIsDefault.Checked;

            DataEventArgs e;
            try
            {
                // The duplicate check uses the module, subject, this record's key and the
                // description. On a match a message is shown and nothing is saved.
                if (BaseInfoManager.ExistsName(CurrModuleItem.ModuleId, intSubject, this.PrimaryKeyValue, strDesc))
                {
                    MsgBox("反射异常：", MsgType.Msg, null);
                    return false;
                }
                else
                {
                    if (this.PrimaryKeyValue == 0)
                    {
                        BaseInfoManager.AddPaySubject(intSubject, strDesc, CurrModuleItem.ModuleId, boolIsDefault);
                        LogWrite(this, MethodInfo.GetCurrentMethod(), ActionType.New, "异常：" + strDesc);
                    }
                    else
                    {
                        // The update passes only the key, description and default flag, so the
                        // subject and module of an existing record are left as they are.
                        BaseInfoManager.Update(this.PrimaryKeyValue, strDesc, boolIsDefault);
                        LogWrite(this, MethodInfo.GetCurrentMethod(), ActionType.Modify, "异常：" + strDesc);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the check or the save is shown and returns false, so
                // OnChanged is not raised.
                MsgBox(ex.Message);
                return false;
            }
            // Listeners are notified only after a save succeeds.
            e = new DataEventArgs(true, null);
            OnChanged(e);
            return true;
        }

        protected override void Add()
        {
            // A null Tag marks that no stored record is loaded into the field.
            txtDesc.Tag = null;
            txtDesc.Text = string.Empty;
            txtDesc.Focus();
        }
        protected override void LoadData()
        {
            VBaseInfo obj = null;

            cboSubject.Tag = CurrentSubject.GetValue();
            cboSubject.Text = CurrentSubject.GetName();

            // When no record matches the key, as for a new key of 0, the form falls back to Add.
            obj = (VBaseInfo)BaseInfoManager.GetBaseInfoById(this.PrimaryKeyValue);
            if (obj != null)
            {
                txtDesc.Text = obj.InfoName;
                txtDesc.Tag = this.PrimaryKeyValue;
                txtDesc.Focus();
            }
            else
            {
                Add();
            }
        }

        protected override void LoadDefaultData()
        {
            // Fills the combo box in select-only style, so the subject can be picked but not
            // typed.
            DataControlHelper.SetDataGrid(cboSubject, ModuleID.PaySubjectHelper,
                ComboboxEditStyle.SelectOnly, ButtonPredefines.SpinUp);
        }

        #endregion

        #region pControlEvent

        private void PaySubjectEditFrm_Load(object sender, EventArgs e)
        {
           
        }

        #endregion

        #region 自动生成

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Both labels are coloured red, and the description is limited to 50
        /// characters.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaySubjectEditFrm));
			this.cboSubject = new DevExpress.XtraEditors.ComboBoxEdit();
			this.txtDesc = new DevExpress.XtraEditors.TextEdit();
			this.lblDesc = new DevExpress.XtraEditors.LabelControl();
			this.lblSubject = new DevExpress.XtraEditors.LabelControl();
			this.chkIsDefault = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.gpMain)).BeginInit();
			this.gpMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cboSubject.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDesc.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkIsDefault.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// gpMain
			// 
			this.gpMain.Controls.Add(this.chkIsDefault);
			this.gpMain.Controls.Add(this.cboSubject);
			this.gpMain.Controls.Add(this.txtDesc);
			this.gpMain.Controls.Add(this.lblDesc);
			this.gpMain.Controls.Add(this.lblSubject);
			this.gpMain.Size = new System.Drawing.Size(285, 104);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(152, 110);
			this.btnCancel.Size = new System.Drawing.Size(80, 26);
			this.btnCancel.TabStop = false;
			// 
			// btnUpdate
			// 
			this.btnUpdate.Location = new System.Drawing.Point(47, 110);
			this.btnUpdate.TabIndex = 2;
			// 
			// cboSubject
			// 
			this.cboSubject.Location = new System.Drawing.Point(90, 20);
			this.cboSubject.Name = "cboSubject";
			this.cboSubject.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboSubject.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cboSubject.Size = new System.Drawing.Size(165, 20);
			this.cboSubject.TabIndex = 0;
			// 
			// lblSubject
			// 
			this.lblSubject.Appearance.ForeColor = System.Drawing.Color.Red;
			this.lblSubject.Location = new System.Drawing.Point(30, 20);
			this.lblSubject.Name = "lblSubject";
			this.lblSubject.Size = new System.Drawing.Size(48, 14);
			this.lblSubject.TabIndex = 4;
			this.lblSubject.Text = "支付科目";
			// 
			// txtDesc
			// 
			this.txtDesc.Location = new System.Drawing.Point(90, 50);
			this.txtDesc.Name = "txtDesc";
			this.txtDesc.Properties.MaxLength = 50;
			this.txtDesc.Size = new System.Drawing.Size(165, 20);
			this.txtDesc.TabIndex = 1;
			// 
			// lblDesc
			// 
			this.lblDesc.Location = new System.Drawing.Point(30, 50);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(48, 14);
			this.lblDesc.TabIndex = 3;
			this.lblDesc.Text = "描    述";
			this.lblDesc.Appearance.ForeColor = System.Drawing.Color.Red;
			// 
			// chkIsDefault
			// 
			this.chkIsDefault.Location = new System.Drawing.Point(90, 76);
			this.chkIsDefault.Name = "chkIsDefault";
			this.chkIsDefault.Properties.Caption = "是否默认";
			this.chkIsDefault.Size = new System.Drawing.Size(50, 19);
			this.chkIsDefault.TabIndex = 7;
			// 
			// PaySubjectEditFrm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(285, 169);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "PaySubjectEditFrm";
			this.Text = "付款科目编辑";
			this.Load += new System.EventHandler(this.PaySubjectEditFrm_Load);
			((System.ComponentModel.ISupportInitialize)(this.gpMain)).EndInit();
			this.gpMain.ResumeLayout(false);
			this.gpMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cboSubject.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDesc.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkIsDefault.Properties)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion
    }
}
