/*
 * Turns a module's stored report template into a loaded grid report and fills its standard system
 * boxes. LoadReportFile gets the module's default record from ReportManager, writes its file bytes
 * under a per-module folder, loads the report from that file, applies SetReportCommonInfo, then
 * deletes the folder. SetReportCommonInfo reads configuration and the current user and passes each
 * value to SetReportInfo. SetReportInfo finds a control by name and sets its text.
 */
using grproLib;
using ZalbeRio;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Config;
using ZalbeRio.Data;
using System;
using System.IO;
using System.Windows.Forms;

namespace RaldeRel
{
    public class ReportHelper
    {
        public static string ReportPath
        {
            // The configured path is a format string whose {0} is replaced with the application's
            // startup folder.
            get { return string.Format(Settings.Default.ReportPath, Application.StartupPath); }
        }

        public static string GetReportFilePath(string moduleId)
        {
            // Joins the report path and module id with a backslash, giving the module's working
            // folder.
            return string.Format(@"{0}\{1}", ReportPath, moduleId);
        }

        //加载并设置报表文件内容
        public static bool LoadReportFile(GridppReport report, string moduleId)
        {
            string reportName = string.Empty;
            TReport model = ReportManager.GetDefault(moduleId);

            // A missing record or missing file content shows an error dialog and returns false
            // without touching the report.
            if (model == null || model.Files == null)
            {
                MessageBox.Show("报表文件不存在，请在设置模块报表文件请先下载报表", "出错", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            if (!StrExt.HasValue(model.ReportName))
            {
                MessageBox.Show("您必须先使用XLAD定义报表文件(*.grf),并上传XML中", "出错", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            reportName = model.ReportName;

            string folder = GetReportFilePath(moduleId);
            string fileName = folder + reportName;

            if (!File.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            // The report must be loaded from the saved file before the folder is deleted
            // recursively, since the file lives inside it.
            FileHelper.SaveFile(model.Files, fileName);
            report.LoadFromFile(fileName);
            SetReportCommonInfo(report);
            FileHelper.DeleteFolder(folder, true);

            return true;
        }

        //设置报表系统变量
        public static void SetReportInfo(GridppReport report, ReportControlType controlType, string name, string value)
        {
            IGRControl ctrl = null;

            // Any exception while setting a control is swallowed, so a failed assignment leaves
            // the report unchanged and the caller is not told.
            try
            {
                if (report == null) return;

                if (!StrExt.HasValue(name)) return;

                switch (controlType)
                {
                    case ReportControlType.MemoBox:
                        ctrl = report.ControlByName(name);
                        // Text is only set when the found control is of the requested kind, so a
                        // null result or a different control type is left alone.
                        if (ctrl is IGRMemoBox)
                        {
                            (ctrl.AsMemoBox as IGRMemoBox).Text = value;
                        }
                        break;
                    case ReportControlType.StaticBox:
                        ctrl = report.ControlByName(name);
                        if (ctrl is IGRStaticBox)
                        {
                            (ctrl.AsStaticBox as IGRStaticBox).Text = value;
                        }
                        break;
                    // Other control types are ignored.
                    default:
                        break;
                }
            }
            catch (Exception)
            {

            }
        }

        //设置常用的报表系统变量，每次打印报表时都需要赋值，否则使用上次游览报表打印时的值
        public static void SetReportCommonInfo(GridppReport report)
        {
            string companyName = ConfigManager.GetValueToString("CompanyName");
            string webSite = ConfigManager.GetValueToString("WebSite");
            // The seal statement stays hidden unless the setting is present and true.
            bool value = ConfigManager.GetValueToBool("ControlPrintSealStatement", false);

            // Any "GRF" marker is removed from the company name before it is shown.
            SetReportInfo(report, ReportControlType.StaticBox, "@SYS_CompanyFaxNumber", companyName.Replace("GRF", string.Empty));
            SetReportInfo(report, ReportControlType.StaticBox, "@SYS_UserName", "操作员：" + UserManager.CurrentUser.UserName);
            SetReportInfo(report, ReportControlType.StaticBox, "@SYS_CompanyName", string.Format("开发机构 : {0} ({1})", ProductItem.DevelopCompanyName, ProductItem.WebSite.Replace("http://", string.Empty)));
            SetReportInfo(report, ReportControlType.StaticBox, "@SYS_WebSite", webSite);

            IGRControl ctrl = report.ControlByName("SealStatement");

            if (ctrl != null)
            {
                ctrl.AsMemoBox.Visible = value;
            }

            ctrl = report.ControlByName("@SYS_CompanyName");
            if (ctrl == null) return;
            // A company name ending in "GRF", e.g. "AcmeGRF", hides the company name box.
            // Otherwise the box is shown.
            if (companyName.EndsWith("GRF"))
            {
                ctrl.AsStaticBox.Visible = false;
            }
            else
            {
                ctrl.AsStaticBox.Visible = true;
            }
        }
    }
}
