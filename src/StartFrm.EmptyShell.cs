using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using RaldeRel;
using System.Data.Entity.Validation;
using DevExpress.XtraGrid;
using System.Security.Cryptography;
using DevExpress.XtraGrid.Columns;


namespace RaldeRel
{
    public partial class StartFrm : BaseFrm
    {
    }
}
