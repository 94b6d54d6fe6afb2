// Stands in for what the vendor's web services and kuaidi100 answer. Each call's JSON comes in encoded the way the
// program's APIHelper encodes it (DES with the program's key, then GZip) and goes back the same way.
// Answers are computed from what it received and from its input files (folder given at start):
//   repair-orders.json  the web repair orders it serves (a JSON array in the shape of DBBXCustomerRepairOrder;
//                       an order without OrderDt/CreatedDt/UpdatedDt was made when the server read it)
//   topics.txt          news and help topics: kind (News/Help), type id, topic id, digest, post date, title
//   tracks.txt          express tracks: company code, number, time, state (kuaidi100's 0-7), text
// (tab-separated lines, '#' starts a comment). Licence and registration calls are always refused.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RaldeRel;

namespace Stubs.VendorWeb
{
    public class VendorServices
    {
        /// <summary>The services (named as their .asmx) and the methods of each that the program calls</summary>
        public static readonly Dictionary<string, string[]> Methods = new Dictionary<string, string[]>
        {
            { "Service", new[] { "UserAction", "UserApple" } },
            { "SoftService", new[] { "LoginVerification" } },
            { "WebService", new[] { "GetNews", "GetHelps", "SynProductState", "BXCustomerInfo" } },
            { "BXService", new[] { "GetCustomerRepairOrderList", "UpdateOrderStatus" } },
        };

        private readonly object gate = new object();
        private readonly string folder;
        private readonly List<JObject> orders;
        private readonly Dictionary<string, JObject> customers = new Dictionary<string, JObject>();
        private readonly Dictionary<string, JObject> states = new Dictionary<string, JObject>();
        private readonly List<JObject> actions = new List<JObject>();

        public VendorServices(string folder)
        {
            this.folder = folder;
            string file = Path.Combine(folder, "repair-orders.json");
            orders = File.Exists(file) ? JArray.Parse(File.ReadAllText(file)).Cast<JObject>().ToList() : new List<JObject>();
            foreach (JObject order in orders)
                foreach (string date in new[] { "OrderDt", "CreatedDt", "UpdatedDt" })
                    order[date] = order[date] ?? DateTime.Now;
        }

        /// <summary>The web repair orders, with IsSyn set once UpdateOrderStatus named them</summary>
        public List<JObject> RepairOrders { get { lock (gate) return orders.ToList(); } }

        /// <summary>The customers it was sent (BXCustomerInfo), by CustomerGuid</summary>
        public Dictionary<string, JObject> Customers { get { lock (gate) return new Dictionary<string, JObject>(customers); } }

        /// <summary>The product states it was sent (SynProductState), by PStateId</summary>
        public Dictionary<string, JObject> ProductStates { get { lock (gate) return new Dictionary<string, JObject>(states); } }

        /// <summary>The user actions it was sent (UserAction)</summary>
        public List<JObject> Actions { get { lock (gate) return actions.ToList(); } }

        /// <summary>
        /// Runs a SOAP method: the last argument is the encoded JSON; the answer is "code,message" or encoded JSON
        /// </summary>
        public string Call(string method, string[] args)
        {
            Console.WriteLine("{0:HH:mm:ss} {1}", DateTime.Now, method);
            if (method == "LoginVerification")
                return "0,本服务不受理软件登录验证";
            if (method == "UserApple")
                return "-1,本服务不受理软件注册";

            string json = APIHelper.GetDecodeJson(args.Last());
            if (json == string.Empty)
                return "-1,数据无法解密";
            JObject data = JObject.Parse(json);
            lock (gate)
            {
                switch (method)
                {
                    case "UserAction":
                        actions.Add(data);
                        return "1,";
                    case "BXCustomerInfo":
                        customers[(string)data["CustomerGuid"]] = data;
                        return "1,";
                    case "SynProductState":
                        foreach (JObject state in data["States"])
                            states[(string)state["PStateId"]] = state;
                        return "1," + data["States"].Count();
                    case "GetNews":
                        return Encode(Topics("News", (int)data["TypeId"], (int)data["TopCount"]));
                    case "GetHelps":
                        return Encode(Topics("Help", (int)data["TypeId"], (int)data["TopCount"]));
                    case "GetCustomerRepairOrderList":
                        return Encode(new JArray(orders.Where(o => (bool?)o["IsSyn"] != true)));
                    default: // UpdateOrderStatus
                        var guids = data["OrderGuids"].Select(g => (string)g).ToList();
                        var named = orders.Where(o => guids.Contains((string)o["OrderGuid"])).ToList();
                        foreach (JObject order in named)
                        {
                            order["IsSyn"] = true;
                            order["SynDt"] = DateTime.Now;
                        }
                        return named.Count == guids.Count ? "1," + named.Count : "-1,没有这些报修单";
                }
            }
        }

        private static string Encode(JToken value)
        {
            return APIHelper.GetEncodeJson(value.ToString(Formatting.None));
        }

        private IEnumerable<string[]> Lines(string name)
        {
            string file = Path.Combine(folder, name);
            if (!File.Exists(file))
                return Enumerable.Empty<string[]>();
            return File.ReadAllLines(file).Where(l => l.Trim().Length > 0 && !l.StartsWith("#")).Select(l => l.Split('\t'));
        }

        /// <summary>The newest topics of a kind, of the type asked (all types when it is not above 0)</summary>
        private JArray Topics(string kind, int typeId, int topCount)
        {
            return new JArray(Lines("topics.txt")
                .Where(t => t[0] == kind && (typeId <= 0 || int.Parse(t[1]) == typeId))
                .OrderByDescending(t => DateTime.Parse(t[4], CultureInfo.InvariantCulture))
                .Take(topCount)
                .Select(t => new JObject
                {
                    ["Tid"] = int.Parse(t[2]),
                    ["Digest"] = int.Parse(t[3]),
                    ["PostDateTime"] = DateTime.Parse(t[4], CultureInfo.InvariantCulture),
                    ["Title"] = t[5],
                }));
        }

        /// <summary>
        /// kuaidi100's answer for a number of a company: its tracks, newest first, and the state of the newest
        /// </summary>
        public string QueryExpress(string com, string number)
        {
            Console.WriteLine("{0:HH:mm:ss} 快递查询 {1} {2}", DateTime.Now, com, number);
            var tracks = Lines("tracks.txt")
                .Where(t => string.Equals(t[0], com, StringComparison.OrdinalIgnoreCase) && t[1] == number)
                .OrderByDescending(t => DateTime.Parse(t[2], CultureInfo.InvariantCulture))
                .ToList();
            var answer = new JObject { ["nu"] = number, ["com"] = com };
            if (tracks.Count == 0)
            {
                answer["message"] = "该单号暂无资料";
                answer["status"] = "201";
                return answer.ToString(Formatting.None);
            }
            answer["message"] = "查询成功！";
            answer["status"] = "200";
            answer["state"] = tracks[0][3];
            answer["ischeck"] = tracks[0][3] == "3" ? "1" : "0";
            answer["data"] = new JArray(tracks.Select(t => new JObject { ["time"] = t[2], ["ftime"] = t[2], ["context"] = t[4] }));
            return answer.ToString(Formatting.None);
        }
    }
}
