/*
 * Holds one flyout panel so that a click on that panel's button panel can hide its beak form.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace ZalbeRio.DevControlEx
{
	public class FlyoutPanelEvent
	{
		private FlyoutPanel FlyPanel;
		public FlyoutPanelEvent(FlyoutPanel ctrl)
		{
			FlyPanel = ctrl;
		}

		/// <summary>
		/// 关闭
		/// </summary>
		public void btnClose_ButtonClick(object sender, FlyoutPanelButtonClickEventArgs e)
		{
			FlyPanel.HideBeakForm();
		}
	}
}
