namespace RaldeRel
{
    partial class NotSupplierReturnOrderListFrm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.BarManager bmMain;
        private DevExpress.XtraBars.Bar barMain;
        private DevExpress.XtraBars.BarLargeButtonItem tbtnFullWindow;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.PanelControl pnlQuery;
        private DevExpress.XtraEditors.TextEdit txtSearch;
        private DevExpress.XtraEditors.SimpleButton btnQuery;
        private DevExpress.XtraEditors.LabelControl lblTo;
        private DevExpress.XtraEditors.LabelControl lblDt;
        private DevExpress.XtraEditors.DateEdit txtEndDt;
        private DevExpress.XtraEditors.DateEdit txtStartDt;
        private DevExpress.XtraGrid.GridControl gcMain;
        private DevExpress.XtraGrid.Views.Grid.GridView dgv;
        private DevExpress.XtraEditors.DropDownButton btnQuickQuery;
        private DevExpress.XtraBars.PopupMenu popQuickQuery;
        private DevExpress.XtraBars.PopupMenu popRight;
        private DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit repositoryItemRichTextEdit1;
        private DevExpress.XtraBars.BarStaticItem tsInfo;
        private DevExpress.XtraBars.BarManager bmPage;
        private DevExpress.XtraBars.BarLargeButtonItem tbtnFirst;
        private DevExpress.XtraBars.BarLargeButtonItem tbtnPrev;
        private DevExpress.XtraBars.BarLargeButtonItem tbtnNext;
        private DevExpress.XtraBars.BarLargeButtonItem tbtnLast;
        private DevExpress.XtraBars.Bar barPage;
        private DevExpress.XtraBars.BarStaticItem lblPageInfo;
        private DevExpress.XtraBars.BarLargeButtonItem tbtnPageSet;
        private DevExpress.XtraEditors.ComboBoxEdit cboCustomerArea;
        private DevExpress.XtraEditors.LabelControl lblTotalCount;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cboShop;
    }
}
