/*
 * Extension methods that pop up DevExpress hints, either through a caller-supplied
 * ToolTipController or on a WinForms control. For controls, a static dictionary keeps one
 * controller per control. Each new call disposes the previous controller and replaces it. The
 * first call for a control hooks its Disposed event, so the entry is removed and disposed with the
 * control.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalbeRio.DevControlEx
{
  public  static class ToolTipControllerHelper
    {
        /// <summary>
        /// Maps each control to its current controller; an entry is removed only by the control's
        /// Disposed handler.
        /// </summary>
        private static readonly Dictionary<Control, ToolTipController> controlTips = new Dictionary<Control, ToolTipController>();
        /// <summary>
        /// 提示控件提示
        /// </summary>
        /// <param name="tip">提示控件</param>
        /// <param name="content">内容</param>
        /// <param name="title">标题</param>
        /// <param name="tipIcon">图标类型</param>
        /// <param name="tipIconSize">图标大小</param>
        public static void ShowToolTip(this ToolTipController tip, string content, string title = "",
          ToolTipIconType tipIcon = ToolTipIconType.Information, ToolTipIconSize tipIconSize = ToolTipIconSize.Small)
        {
            // Settings go on the show args rather than the controller, so they affect only this
            // one hint; HTML tags in the content are rendered.
            ToolTipControllerShowEventArgs side = new ToolTipControllerShowEventArgs();
            side.ToolTip = content;
            side.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            if (string.IsNullOrEmpty(title)) side.Title = "提示";
            else side.Title = string.Format("{0}", title);
            side.ToolTipType = ToolTipType.SuperTip;
            side.IconType = tipIcon;
            side.IconSize = tipIconSize;
            side.ShowBeak = true;
            side.Rounded = true;
            side.RoundRadius = 30;
            // The 2000 ms pop delay is set on the caller's controller itself, so it persists for
            // that controller's later hints.
            tip.AutoPopDelay = 2000;
            tip.ShowHint(side);
        }
        /// <summary>
        /// Control提示
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="content">内容</param>
        /// <param name="title">标题</param>
        /// <param name="showTime">展示时间2000毫秒</param>
        /// <param name="toolTipType">提示类型</param>
        /// <param name="tipLocation">提示相对控件所在位置</param>
        ///<param name="isAutoHide">是否自动隐藏</param>
        ///<param name="tipIconType">图标标识</param>
        ///<param name="imgList">image集</param>
        ///<param name="imgIndex">image索引</param>
        public static void ShowToolTip(this Control ctl, string content, string title = "", int showTime = 2000,
          ToolTipType toolTipType = ToolTipType.SuperTip, ToolTipLocation tipLocation = ToolTipLocation.RightBottom,
          bool isAutoHide = true, ToolTipIconType tipIconType = ToolTipIconType.Information, ImageList imgList = null,
          int imgIndex = -1)
        {
            // Any exception while building or showing the hint is swallowed by the empty catch, so
            // callers never see a failure.
            try
            {
                ToolTipController oldTip;
                // A repeat call disposes the old controller instead of hooking Disposed again, so
                // the handler is attached only once per control.
                if (controlTips.TryGetValue(ctl, out oldTip)) oldTip.Dispose();
                else ctl.Disposed += (s, e) =>
                {
                    ToolTipController t;
                    if (controlTips.TryGetValue(ctl, out t)) { controlTips.Remove(ctl); t.Dispose(); }
                };
                ToolTipController tip = new ToolTipController();
                controlTips[ctl] = tip;
                ToolTipControllerShowEventArgs side = tip.CreateShowArgs();
                content = string.IsNullOrEmpty(content) ? "没有提示信息" : content;
                title = string.IsNullOrEmpty(title) ? "提示" : title;
                tip.ImageList = imgList;
                // With no image list the index is forced to 0, e.g. a null imgList with imgIndex 5
                // gives 0.
                tip.ImageIndex = imgList == null ? 0 : imgIndex;
                side.AutoHide = isAutoHide;
                tip.ShowBeak = true;
                tip.ShowShadow = true;
                tip.Rounded = true;
                // Zero falls back to 2000 ms; any other value is used as given.
                tip.AutoPopDelay = showTime == 0 ? 2000 : showTime;
                tip.SetToolTip(ctl, content);
                tip.SetTitle(ctl, title);
                tip.SetToolTipIconType(ctl, tipIconType);
                tip.Active = true;
                // Hides any hint already showing before the new one is shown with the args set
                // below.
                tip.HideHint();
                side.ToolTip = content;
                side.Title = title;
                side.ToolTipLocation = tipLocation;
                side.IconType = tipIconType;
                tip.ShowHint(side, ctl);
            }
            catch
            {

            }

        }
    }
}
