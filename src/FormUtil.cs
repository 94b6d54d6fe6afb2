using System;
using System.Windows.Forms;

namespace RaldeRel
{
    /// <summary>
    /// 窗体显示帮助类
    /// </summary>
    public static class FormUtil
    {
        /// <summary>
        /// 以淡入效果显示窗体
        /// </summary>
        /// <param name="frm">要显示的窗体</param>
        /// <param name="owner">所属窗体</param>
        public static void ShowFormWithFadeEffect(Form frm, Form owner)
        {
            frm.Opacity = 0;
            frm.StartPosition = FormStartPosition.CenterParent;
            Timer timer = new Timer { Interval = 30 };
            timer.Tick += delegate
            {
                frm.Opacity = Math.Min(1, frm.Opacity + 0.1);
                if (frm.Opacity >= 1 || frm.IsDisposed)
                {
                    timer.Stop();
                    timer.Dispose();
                }
            };
            frm.Show(owner);
            timer.Start();
        }
    }
}
