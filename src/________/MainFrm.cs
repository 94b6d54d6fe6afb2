namespace RaldeRel
{
    using System;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraBars.Ribbon.Accessible;
    using ZalbeRio.BLL;
    using ZalbeRio.Config;
    using ZalbeRio.Data;
    using DevExpress.Utils;
    using DevExpress.XtraBars.Ribbon.ViewInfo;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Popup;
    using DevExpress.XtraTabbedMdi;
    using DevExpress.Utils.Menu;
    using DevExpress.XtraTab.Drawing;
    using DevExpress.XtraTab;
    using DevExpress.XtraTab.ViewInfo;
    using System.Threading;
    using ZalbeRio.Api;
    using System.Timers;
    using Timer = System.Timers.Timer;
    using DevExpress.XtraBars.Ribbon.Internal;
    using ZalbeRio.Common;
    using ZalbeRio.Api.Data;

    public partial class MainFrm : RibbonForm
    {
        static MainFrm()
        {
            LastTaskCountDt = DateTime.Now.AddMinutes(-10); 
            LastDBTaskCountDt = DateTime.Now; ; 
        }
    }
}
