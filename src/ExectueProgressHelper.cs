/*
 * Shows a busy state on a form while work runs. Start sets a wait cursor, disables the bound
 * button and shows the progress bar; PerformStep advances the bar; End undoes all of this. Calls
 * go in the order Start, any number of PerformStep, then End, on the thread that owns the form's
 * controls.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace RaldeRel
{
    public class ExectueProgressHelper
    {
        private ToolStripProgressBar _progressBar;
        /// <summary>
        /// Only one of _button and _button1 is set, depending on which constructor was used, so
        /// Start and End check both for null.
        /// </summary>
        private ToolStripButton _button;
        private SimpleButton _button1;

        private XtraForm _frm;

        public ExectueProgressHelper(XtraForm frm, ToolStripButton button, ToolStripProgressBar progressBar)
        {
            _button = button;

            _progressBar = progressBar;

            _frm = frm;
        }
        public ExectueProgressHelper(XtraForm frm, SimpleButton button, ToolStripProgressBar progressBar)
        {
            _button1 = button;

            _progressBar = progressBar;

            _frm = frm;
        }

        public void Start(int maximum = 0)
        {
            _frm.Cursor = Cursors.WaitCursor;

            // A maximum of 0 means the amount of work is unknown, so the bar shows a marquee.
            // Otherwise the bar fills from 0 to maximum; for example, maximum 50 gives a range of
            // 0 to 50.
            if (maximum == 0)
            {
                _progressBar.Style = ProgressBarStyle.Marquee;
            }
            else
            {
                _progressBar.Style = ProgressBarStyle.Continuous;

                _progressBar.Minimum = 0;

                _progressBar.Maximum = maximum;

                _progressBar.Value = 0;
            }

            if (_button != null)
            {
                _button.Enabled = false;
            }

            if (_button1!=null)
            {
                _button1.Enabled = false;
            }

            _progressBar.Visible = true;

        }

        public void PerformStep()
        {
            // Adds the bar's Step to its Value. Start never sets Step, so each call advances by
            // whatever Step the bar already has.
            _progressBar.PerformStep();

        }

        public void End()
        {
            _progressBar.Visible = false;

            if (_button != null)
            {
                _button.Enabled = true;
            }

            if (_button1 != null)
            {
                _button1.Enabled = true;
            }

            // Resetting Value makes the next continuous Start begin from an empty bar.
            _progressBar.Value = 0;

            _frm.Cursor = Cursors.Default;
        }
    }
}
