/*
 * Declares the controls of the BarHelperFrm form: a split container, a grid with one view and
 * three columns, and a bar manager with two bars, four static bar items and four dock controls.
 * The fields are only declared here and are not initialized.
 */
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using log4net;
using ZalbeRio.Common;
using DevExpress.XtraBars.Helpers;

namespace RaldeRel
{
    public partial class BarHelperFrm : BaseFrm
    {
        private SplitContainer splitContainer1;
        private GridControl grid;
        /// <summary>
        /// The view that displays the grid's rows; the three columns below belong to it.
        /// </summary>
        private GridView grid_list;
        private GridColumn grid_list_col_11;
        private GridColumn grid_list_col_22;
        private GridColumn grid_list_col_33;
        /// <summary>
        /// BarManager owns both bars and works with the four dock controls that host bars along the
        /// form's edges.
        /// </summary>
        private BarManager barManager;
        private Bar bar;
        /// <summary>
        /// Static items show text only and raise no command; nothing here sets their captions.
        /// </summary>
        private BarStaticItem barStaticSoft;
        private BarStaticItem barStaticCompany;
        private BarStaticItem barStaticUser;
        private BarStaticItem barStaticDateTime;
        private Bar bar2;
        private BarDockControl barDockControl1;
        private BarDockControl barDockControl2;
        private BarDockControl barDockControl3;
        private BarDockControl barDockControl4;
    }
}
