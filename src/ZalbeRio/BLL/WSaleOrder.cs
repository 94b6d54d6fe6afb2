/*
 * Each new instance passes itself to GetDetailsMaxIndex during construction.
 */
using System.Data.SqlClient;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    public partial class WSaleOrder : WBaseEntity
    {

        public WSaleOrder()
        {
            GetDetailsMaxIndex(this);
        }
    }
}
