/*
 * Pairs a customer key with a password; CustomerGuid is a string here but a Guid in DBBXCustomer.
 */
using System.ServiceModel;
using System.Net.Sockets;
using System.Data.Entity;
using System.Linq.Expressions;
using System.Data.OleDb;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace ZalbeRio.Api.Data
{
    public class DBBXCustomerPassword : BaseDBApi
    {

        public string CustomerGuid { get; set; }

        public string Password { get; set; }
    }
}
