/*
 * Couples a DevExpress ToolTipController with fixed hint text and title. It exposes MouseMove and
 * MouseLeave methods shaped as event handlers so they can be wired to a control's mouse events.
 * Each move asks ToolTipControllerHelper to show the hint with a small hand icon, and leaving the
 * control hides it.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    public class ToolTipControllerEvent
    {
        #region *** Constructor ***

        /// <summary>
        /// 绑定
        /// </summary>
        public ToolTipControllerEvent(ToolTipController tip, string content, string title)
        {
            Tip = tip;
            Content = content;
            Title = title;
        }

        #endregion

        #region *** Property ***

        /// <summary>
        /// 内容
        /// </summary>
        public string Content
        { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        { get; set; }

        /// <summary>
        /// 绑定对象
        /// </summary>
        public ToolTipController Tip
        { get; set; }
        #endregion

        #region *** Event ***

        /// <summary>
        /// 事件绑定
        /// </summary>
        public void MouseLeave(object sender, EventArgs e)
        {
            // Calls HideHint on Tip directly, so Tip must be set before the mouse leaves the
            // control.
            Tip.HideHint();
        }
        public void MouseMove(object sender, MouseEventArgs e)
        {
            // Runs on every mouse move and reads Content and Title at that moment, so changing
            // those properties after construction changes the next hint shown.
            ToolTipControllerHelper.ShowToolTip(Tip, Content, Title, ToolTipIconType.Hand, ToolTipIconSize.Small);
        }
        #endregion
    }
}
