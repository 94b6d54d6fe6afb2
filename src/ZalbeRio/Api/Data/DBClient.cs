/*
 * Records one client machine's hardware, network and operating-system details as string properties
 * over BaseDBApi, with no logic of its own.
 */
using System.Data.Entity;
using System.Data.OleDb;
using System.Linq.Expressions;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.ServiceModel;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace ZalbeRio.Api.Data
{
    public class DBClient : BaseDBApi
    {
        /// <summary>
        /// Every value is kept as text, even numeric-looking ones such as Diskdrivesize, so any
        /// comparison or arithmetic needs parsing first.
        /// </summary>
        public string Cpusn { get; set; }

        public string Cpumodel { get; set; }

        public string Cpustatus { get; set; }

        public string Mainboardsn { get; set; }

        public string Mainboardcompany { get; set; }

        public string Mainboardmodel { get; set; }

        public string Mainboardversion { get; set; }

        public string Diskdrivesn { get; set; }

        public string Diskdrivemodel { get; set; }

        public string Diskdrivesize { get; set; }

        public string Macaddress { get; set; }

        /// <summary>
        /// The public and local addresses are stored in separate properties, so the two can hold
        /// different values.
        /// </summary>
        public string Ippublicaddress { get; set; }

        public string Ipaddress { get; set; }

        public string Ipplace { get; set; }

        public string Osname { get; set; }

        public string Osversion { get; set; }

        public string OSpath { get; set; }

        public string DogId { get; set; }
    }
}
