// Starts the stand-in of the vendor's web services and of the express query by itself:
//   mono VendorWeb.exe [prefix] [input folder]
// (defaults: http://127.0.0.1:18089/, the address src/app.config points the program at, and the folder of VendorWeb.exe).
using System;
using System.Threading;

namespace Stubs.VendorWeb
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:18089/";
            string folder = args.Length > 1 ? args[1] : AppDomain.CurrentDomain.BaseDirectory;
            var server = new VendorWebServer(prefix, folder);
            server.Start();
            Console.WriteLine("VendorWeb: {0} (输入文件：{1})", prefix, folder);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
