using System.ServiceModel;
using System.Net.Sockets;
using QuaraRex.ZalbeRio.Core.Enums;
using System.Data.Entity;
using ZalbeRio.Api.Core;
using System.Linq.Expressions;
using System.Data.OleDb;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using ZalbeRio.Api.Helper;

namespace ZalbeRio.Api.Data
{
    public class DBBXCustomerPassword : BaseDBApi
    {

        public string CustomerGuid { get; set; }

        public string Password { get; set; }
    }
}
