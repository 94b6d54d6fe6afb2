/*
 * An empty DevExpress XtraForm, 875 by 446 client pixels, whose settings are applied once by
 * InitializeComponent from the constructor; Dispose releases the components container only when
 * disposing is true and the container exists.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Collections.Concurrent;
using ZalbeRio.Common;
using log4net;

namespace RaldeRel
{
    public class AdvFrm : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;

        public AdvFrm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            #region -- FormBase Settings --
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(875, 446);
            this.Name = "AdvFrm";
            this.Text = "AdvFrm";
            this.ResumeLayout(false);
            #endregion
        }
    }
}
