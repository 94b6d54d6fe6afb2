using ZalbeRio.BLL;
using ZalbeRio.Data;
using ZalbeRio.Data.XMLUI;
using System.Windows.Forms;
using ZalbeRio.Entity;
using System.Data.SqlClient;

namespace RaldeRel
{
    public partial class Table
    {
        public Table()
        {
            Table.AddTable(this);
        }
        public string name { get; set; }

    }
}
