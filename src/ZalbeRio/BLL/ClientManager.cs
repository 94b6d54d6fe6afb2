/*
 * Declares an empty manager class deriving from BaseManager, adding no members.
 */
using ZalbeRio.Data;
using System.Data.SqlClient;
using System.Data.Entity;
using log4net;

namespace ZalbeRio.BLL
{
    public class ClientManager : BaseManager
    {
        public ClientManager()
        {
        }
    }
}
