/*
 * Provides a list form base on top of BaseListFrm whose designer setup centres the window on
 * screen, loads its icon from the form's resources, turns on KeyPreview so the form sees key
 * presses before its controls, and hooks an empty Load handler.
 */
using DevExpress.XtraEditors;
using ZalbeRio.BLL;

namespace RaldeRel
{
    public class BaseSimpleListFrm : BaseListFrm
    {
        public BaseSimpleListFrm()
        {
            InitializeComponent();
        }

        private System.ComponentModel.IContainer components;

        private void BaseSimpleListFrm_Load(object sender, System.EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 初始化组件
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseSimpleListFrm));
            this.SuspendLayout();
            // 
            // BaseSimpleListFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(513, 474);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "BaseSimpleListFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BaseSimpleListFrm";
            this.Load += new System.EventHandler(this.BaseSimpleListFrm_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
