/*
 * Adds or edits one test problem record for a product serial number at a given repair state, in a
 * WinForms dialog. The constructor stores the state, serial number and problem id. On load, the
 * problem picker and date are set up first. An id of zero then titles the form for adding, while
 * any other id loads that record into the editors. Saving checks three fields, calls
 * TestProductManager Add or Update, raises DataChanged and closes the form.
 */
using System;
using System.Windows.Forms;

using ZalbeRio.Common;
using ZalbeRio.DevControlEx;
using ZalbeRio.BLL;
using DevExpress.XtraEditors;
namespace RaldeRel
{
    public partial class AddProductProblemFrm : BaseFrm
    {
        #region properties
        /// <summary>
        /// Public delegate field that the caller assigns to hear about a completed save; OnChanged
        /// checks it for null before invoking it.
        /// </summary>
        public DataProblemChangedEventHandler DataChanged;
        /// <summary>
        /// Zero selects the add path in both Load and save; any other value is the id of the record
        /// to edit.
        /// </summary>
        private int ProblemId = 0;
        private string SerialNumber;
        private RepairState State;
        #endregion

        /// <summary>
        /// 添加、修改测试问题
        /// </summary>
        /// <param name="state">问题所在的流程</param>
        /// <param name="serialNumber">产品流水号</param>
        /// <param name="problemId">问题编号，0为新增</param>
        public AddProductProblemFrm(RepairState state, string serialNumber, int problemId = 0)
        {
            InitializeComponent();
            State = state;
            SerialNumber = serialNumber;
            ProblemId = problemId;
        }

        #region AddProductProblems
        private void AddProductProblemFrm_Load(object sender, EventArgs e)
        {   
            // Runs before LoadData so that the stored UpdatedDt and problem values overwrite the
            // defaults of today's date and an empty picker.
            LoadDefaultData();
            if (ProblemId == 0)
            {
                SetFromInfo(this, "添加测试问题");              
            }
            else
            {
               
                LoadData();
            }
        }   
         
        private void btnNew_Click(object sender, EventArgs e)
        {
            // Checks the fields in this order: test content, reason, then resolvent. The first
            // empty one shows a NotEmpty message naming its label, and the form stays open.
            if (cboProductProblems.Text.HasValue())
            {
                if (txtReasonContent.Text.HasValue())
                {
                    if (txtResolventContent.Text.HasValue())
                    {
                        if (ProblemId == 0)
                        {
                            DataProblemEventArgs m_e = new DataProblemEventArgs(true, null);
                            // The picker's Tag holds the selected problem id and its Text holds
                            // the content; both are saved.
                            TestProductManager.Add(State, SerialNumber, cboProductProblems.Tag.ToInt(), cboProductProblems.Text, txtReasonContent.Text, txtResolventContent.Text,txtFeeMoney.Value, "", "");
                            OnChanged(m_e);
                            this.Close();
                        }
                        else
                        {
                            // Editing identifies the row by ProblemId only, so State and
                            // SerialNumber are not passed.
                            TestProductManager.Update(ProblemId, cboProductProblems.Tag.ToInt(), cboProductProblems.Text, txtReasonContent.Text, txtResolventContent.Text, txtFeeMoney.Value, "", "");
                            OnChanged(new DataProblemEventArgs(true, null));
                            this.Close();
                        }
                    }
                    else
                        BaseFrm.MsgBox(lblResolventContent.Text, MsgType.NotEmpty);
                }
                else
                    BaseFrm.MsgBox(lblReasonContent.Text, MsgType.NotEmpty);
            }
            else
                BaseFrm.MsgBox(lblTestContent.Text, MsgType.NotEmpty);
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region LoadData
        private void LoadDefaultData()
        {
            DataControlHelper.SetDataGrid(cboProductProblems, ModuleID.ProductProblemsHelper, ComboboxEditStyle.SelectOnly);
            txtDt.SetFormatDate("yyyy-MM-dd");
            txtDt.DateTime = DateTime.Now;
        }
        private void LoadData()
        {
            VProductProblemsList model = TestProductManager.Get(ProblemId) as VProductProblemsList;
            // When no record comes back or it is not a VProductProblemsList, the editors keep
            // their defaults and the form title is left unset.
            if (model == null)
            {
                return;
            }
            txtDt.DateTime = model.UpdatedDt;
            cboProductProblems.Tag = model.ProblemId;
            cboProductProblems.Text = model.TestContent;
            txtReasonContent.Text = model.ReasonContent;
            txtResolventContent.Text = model.ResolventContent;
            // A null fee is shown as 0.
            txtFeeMoney.Value = model.FeeMoney ?? 0;
        }
        #endregion
        #region OnChanged
        private void OnChanged(DataProblemEventArgs e)
        {
            if (DataChanged != null)
            {
                DataChanged(e);
            }
        }
        #endregion

    }
}
