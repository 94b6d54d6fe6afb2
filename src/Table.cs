/*
 * Partial class holding one settable name string.
 */
using ZalbeRio.BLL;
using ZalbeRio.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace RaldeRel
{
    public partial class Table
    {
        public Table()
        {
        }
        /// <summary>
        /// Null until assigned; the constructor leaves it unset.
        /// </summary>
        public string name { get; set; }

    }
}
