/*
 * Builds one fee line from the user's input, hands it to the subscriber of DataChanged and then
 * closes. On load, the subject combo gets the receivable and payable entries and the first is
 * selected. The fee names for that subject are then loaded, and an edit button is added to the
 * fee-name combo. The amount's sign depends on the object type: it is positive when the subject
 * matches that side's own direction (receivable for a customer, payable for a supplier) and
 * negative otherwise. The fee-name list reloads when the subject changes or the edit dialog
 * closes, keeping any typed text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    public partial class OrderFeeFrm : BaseFrm
    {
        /// <summary>
        /// Receives the new fee line through OnChanged; if nothing subscribes, the line is dropped
        /// but the form still closes.
        /// </summary>
        public DataFeeChangedEventHandler DataChanged = null;
        /// <summary>
        /// Set once in the constructor and read only by btnNew_Click to pick the sign rule; any
        /// value other than Customer or Supplier blocks adding.
        /// </summary>
        private ObjectType CurrentObjectType;

        /// <summary>
        /// 新增一行费用：客户（应收为正）或厂商（应付为正）
        /// </summary>
        public OrderFeeFrm(ObjectType objectType)
        {
            InitializeComponent();
            CurrentObjectType = objectType;
        }

        protected override string CurrentModuleId
        {
            get { return ModuleID.CustomerOrderFeeList; }
        }
        private void OrderFeeFrm_Load(object sender, EventArgs e)
        {
            SetFromInfo(this, "客户订单费用", null);
            LoadDefaultData();
            LoadData();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            if (!IsAuthority(this.CurrentModuleId, ActionType.New, true)) return;
            var item = new VProductFeeDetails();

            item.OrderDt = txtFeeDt.DateTime;
            // Falls back to 0 when nothing is selected, which the next check rejects.
            item.SubjectId = ComboBoxEditHelper.GetValueToInt(cboSubject, 0).Value;
            if (item.SubjectId <= 0)
            {
                MsgBox("请选择收付类型！");
                return;
            }

            item.FeeName = cboFeeName.Text;
            // FeeName is assigned before the required-field check, but the method returns before
            // use if the name is empty.
            if (ComboBoxEditHelper.IsNullOrEmpty(cboFeeName, lblFeeName)) return;   //检查必录项是否完整
            // Text that converts to 0, with 0 as the given fallback, is rejected.
            if (txtFeeMoney.Text.ToDecimal(0) == 0)
            {
                MsgBox("金额不能为0！");
                return;
            }

            // Example: a customer with subject 应付 and amount 100 gets -100, while a supplier with
            // 应付 and 100 gets 100.
            if (CurrentObjectType == ObjectType.Customer)
            {
                if (item.SubjectId == Subject.应收.GetValue())
                {
                    item.ReceivablePayable = txtFeeMoney.Text.ToDecimal(0);
                }
                else
                {
                    item.ReceivablePayable = -txtFeeMoney.Text.ToDecimal(0);
                }
            }
            else if (CurrentObjectType == ObjectType.Supplier)
            {
                if (item.SubjectId == Subject.应付.GetValue())
                {
                    item.ReceivablePayable = txtFeeMoney.Text.ToDecimal(0);
                }
                else
                {
                    item.ReceivablePayable = -txtFeeMoney.Text.ToDecimal(0);
                }
            }
            else
            {
                MsgBox("请选择工单！");
                return;
            }

            item.Remark = txtFeeRemark.Text.Trim();
            // The new line is not yet tied to an account order.
            item.AccountOrderId = 0;
            item.AccountOrderCode = string.Empty;

            var e1 = new DataFeeEventArgs(true, item);
            OnChanged(e1);
            // Closing right after raising the event means each opening yields at most one line.
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cboSubject_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadFeeName();
        }
      
        private void LoadDefaultData()
        {
            txtFeeDt.SetFormatDate("yyyy年MM月dd日");
            txtFeeDt.DateTime = DateTime.Now;

            var list = new List<MyListItem> { 
                                                new MyListItem(Subject.应收.GetValue(), Subject.应收.ToString()),
                                                new MyListItem(Subject.应付.GetValue(), Subject.应付.ToString())
                                            };
            cboSubject.LoadData(list, true, TextEditStyles.HideTextEditor);

            // Guards against setting index 0 on an empty list.
            if (cboSubject.Properties.Items.Count > 0)
            {
                cboSubject.SelectedIndex = 0;
            }
            cboSubject.Properties.TextEditStyle = TextEditStyles.HideTextEditor;

            // Runs after the subject is selected because LoadFeeName returns early when no subject
            // item is selected.
            LoadFeeName(); //加载费用名称
            SetComboboxStyle();
        }

        private void LoadData()
        {

        }

        private void OnChanged(DataFeeEventArgs e)
        {
            if (this.DataChanged != null)
                this.DataChanged(e);
        }

        private void SetComboboxStyle()
        {
            // Clearing first keeps repeated calls from stacking duplicate buttons, since this runs
            // after every LoadFeeName.
            cboFeeName.Properties.Buttons.Clear();
            var editBtn = new EditorButton();
            editBtn.Kind = ButtonPredefines.Combo;
            cboFeeName.Properties.Buttons.Add(editBtn);

            editBtn = new EditorButton();
            editBtn.Kind = ButtonPredefines.Glyph;
            editBtn.Image = ResImage.Modify;
            editBtn.IsLeft = true;
            editBtn.Click += btnEditFeeName_Click;
            cboFeeName.Properties.Buttons.Add(editBtn);
        }

        private void btnEditFeeName_Click(object sender, EventArgs e)
        {
            // Opens a modal editor for the selected subject, casting 0 when none is selected, then
            // reloads so edited names appear.
            new PaySubjectEditFrm((Subject)ComboBoxEditHelper.GetValueToInt(cboSubject, 0).Value, 0).ShowDialog();
            LoadFeeName();
        }

        private void LoadFeeName()
        {
            // The typed or selected text is saved before the reload and put back at the end.
            string code = cboFeeName.Text;

            MyListItem item = (MyListItem)cboSubject.SelectedItem;
            if (item == null) return;
            var list = BaseInfoManager.GetPaySubjectListItem(item.Value);

            cboFeeName.LoadData(list, "",-1,-1, false);
            cboFeeName.Text = code;
            // The buttons are re-applied after each reload of the fee-name combo.
            SetComboboxStyle();

        }

    }
}
