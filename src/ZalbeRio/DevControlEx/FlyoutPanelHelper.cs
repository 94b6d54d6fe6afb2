/*
 * Builds a beak-style tip panel for a control, at a fixed width and height, and shows it at once.
 * An optional close button hides the panel through a FlyoutPanelEvent bound to that same panel.
 * Clicking outside the panel also closes it. Any text is shown in a non-wrapping label that fills
 * the panel.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalbeRio.DevControlEx
{
	public static class FlyoutPanelHelper
	{
		/// <summary>
		/// 显示tip信息
		/// </summary>
		[Obsolete("过时了", true)]
		public static void ShowExTip(this System.Windows.Forms.Control ctrl, string content, int width, int height, bool hasCloseButton = true, System.Drawing.Image img = null)
		{
			FlyoutPanel FlyPanel = new FlyoutPanel();
			FlyPanel.Size = new Size(width, height);
			FlyPanel.AutoSize = false;
			FlyPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			FlyPanel.OptionsBeakPanel.BackColor = SystemColors.Info;
			FlyPanel.OptionsButtonPanel.ButtonPanelContentAlignment = ContentAlignment.TopRight;
			FlyPanel.OptionsButtonPanel.ButtonPanelHeight = 16;
			FlyPanel.OptionsButtonPanel.ButtonPanelLocation = FlyoutPanelButtonPanelLocation.Bottom;
			FlyPanel.OptionsButtonPanel.ShowButtonPanel = true;

			//关闭按钮
			if (hasCloseButton)
			{
				PeekFormButton FlyoutPanelButtonLeft = new PeekFormButton("x", img);
				FlyoutPanelEvent evt = new FlyoutPanelEvent(FlyPanel);
				// Each call creates its own handler object tied to this panel, so a click hides
				// only the panel it belongs to.
				FlyPanel.ButtonClick += new FlyoutPanelButtonClickEventHandler(evt.btnClose_ButtonClick);
				FlyPanel.OptionsButtonPanel.Buttons.Add(FlyoutPanelButtonLeft);
			}
			FlyPanel.OwnerControl = ctrl;
			FlyPanel.ResetText();
			FlyPanel.OptionsBeakPanel.CloseOnOuterClick = true;
			FlyPanel.Options.AnimationType = DevExpress.Utils.Win.PopupToolWindowAnimation.Fade;

			// The label is added only for non-empty content. Because string.Empty.Equals(null) is
			// false, null content still gets a label.
			if (!string.Empty.Equals(content))
			{
				LabelControl ctrlContent = new LabelControl();
				ctrlContent.AutoSizeMode = LabelAutoSizeMode.Horizontal;
				ctrlContent.Parent = FlyPanel;
				ctrlContent.Padding = new Padding(5);
				ctrlContent.Dock = DockStyle.Fill;
				ctrlContent.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
				ctrlContent.Text = content;
			}

			FlyPanel.ShowBeakForm();
		}
	}
}
