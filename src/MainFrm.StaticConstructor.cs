/*
 * Seeds two shared static timestamps once, before any MainFrm member is first used.
 */
namespace RaldeRel
{
    using System;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraBars.Ribbon;
    using ZalbeRio.BLL;
    using ZalbeRio.Config;
    using ZalbeRio.Data;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraTabbedMdi;
    using DevExpress.Utils.Menu;
    using DevExpress.XtraTab;
    using DevExpress.XtraTab.ViewInfo;
    using System.Threading;
    using ZalbeRio.Api;
    using System.Timers;
    using Timer = System.Timers.Timer;
    using ZalbeRio.Common;
    using ZalbeRio.Api.Data;

    public partial class MainFrm : RibbonForm
    {
        static MainFrm()
        {
            // Backdated ten minutes, so at startup this stamp already reads as ten minutes old.
            LastTaskCountDt = DateTime.Now.AddMinutes(-10); 
            // Unlike the stamp above, this one starts at the current time, with no elapsed time.
            LastDBTaskCountDt = DateTime.Now; ; 
        }
    }
}
