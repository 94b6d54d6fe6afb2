// Stands in for the vendor's web portal (the SOAP 1.1 .asmx services that DataServiceHelper calls through
// WebServiceHelper) and for kuaidi100's express query (read by KDHelper), on HttpListener on this machine.
// GET <service>.asmx?WSDL describes the service's methods as WebServiceHelper's proxy generator reads them;
// POST <service>.asmx runs a SOAP call; GET kuaidi100/query?type=&postid= answers an express query.
// The answers come from VendorServices.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace Stubs.VendorWeb
{
    public class VendorWebServer : IDisposable
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Wsdl = "http://schemas.xmlsoap.org/wsdl/";
        private static readonly XNamespace WsdlSoap = "http://schemas.xmlsoap.org/wsdl/soap/";
        private static readonly XNamespace Xs = "http://www.w3.org/2001/XMLSchema";
        private static readonly XNamespace Tns = "http://tempuri.org/";

        private readonly HttpListener listener = new HttpListener();

        /// <summary>What the server keeps and answers</summary>
        public VendorServices Services { get; }

        /// <param name="prefix">address it listens on, e.g. http://127.0.0.1:18089/</param>
        /// <param name="folder">folder of its input files</param>
        public VendorWebServer(string prefix, string folder)
        {
            Services = new VendorServices(folder);
            listener.Prefixes.Add(prefix);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Listen) { IsBackground = true, Name = "VendorWeb" }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Listen()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var request = context.Request;
            string path = request.Url.AbsolutePath.Trim('/');
            string service = Path.GetFileNameWithoutExtension(path);
            int status = 200;
            string type = "text/xml; charset=utf-8", body;
            try
            {
                if (path.EndsWith("kuaidi100/query", StringComparison.OrdinalIgnoreCase))
                {
                    type = "application/json; charset=utf-8";
                    body = Services.QueryExpress(request.QueryString["type"], request.QueryString["postid"]);
                }
                else if (!path.EndsWith(".asmx", StringComparison.OrdinalIgnoreCase) || !VendorServices.Methods.ContainsKey(service))
                {
                    status = 404;
                    body = "没有这个服务：" + path;
                }
                else if (request.HttpMethod == "GET")
                {
                    body = Describe(service, request.Url.GetLeftPart(UriPartial.Path));
                }
                else
                {
                    XElement call = XDocument.Load(request.InputStream).Root.Element(Soap + "Body").Elements().First();
                    string method = call.Name.LocalName;
                    if (!VendorServices.Methods[service].Contains(method))
                        throw new InvalidOperationException(service + " 没有方法 " + method);
                    string result = Services.Call(method, call.Elements().Select(e => e.Value).ToArray());
                    body = Envelope(new XElement(Tns + (method + "Response"), new XElement(Tns + (method + "Result"), result)));
                }
            }
            catch (Exception ex)
            {
                status = 500;
                body = Envelope(new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", ex.Message)));
            }
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            context.Response.StatusCode = status;
            context.Response.ContentType = type;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private static string Envelope(XElement content)
        {
            return new XDocument(new XDeclaration("1.0", "utf-8", null),
                new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", content))).ToString();
        }

        /// <summary>
        /// WSDL of a service (document/literal, SOAP 1.1): each method takes the customer id (int) and the encoded JSON
        /// (UserApple only the JSON) and returns a string
        /// </summary>
        private static string Describe(string service, string location)
        {
            var schema = new XElement(Xs + "schema", new XAttribute("elementFormDefault", "qualified"), new XAttribute("targetNamespace", Tns));
            var portType = new XElement(Wsdl + "portType", new XAttribute("name", service + "Soap"));
            var binding = new XElement(Wsdl + "binding", new XAttribute("name", service + "Soap"), new XAttribute("type", "tns:" + service + "Soap"),
                new XElement(WsdlSoap + "binding", new XAttribute("transport", "http://schemas.xmlsoap.org/soap/http")));
            var messages = new XElement("messages");
            foreach (string method in VendorServices.Methods[service])
            {
                var args = new XElement(Xs + "sequence");
                if (method != "UserApple")
                    args.Add(new XElement(Xs + "element", new XAttribute("minOccurs", 1), new XAttribute("maxOccurs", 1), new XAttribute("name", "customerId"), new XAttribute("type", "s:int")));
                args.Add(new XElement(Xs + "element", new XAttribute("minOccurs", 0), new XAttribute("maxOccurs", 1), new XAttribute("name", "json"), new XAttribute("type", "s:string")));
                schema.Add(new XElement(Xs + "element", new XAttribute("name", method), new XElement(Xs + "complexType", args)),
                    new XElement(Xs + "element", new XAttribute("name", method + "Response"), new XElement(Xs + "complexType", new XElement(Xs + "sequence",
                        new XElement(Xs + "element", new XAttribute("minOccurs", 0), new XAttribute("maxOccurs", 1), new XAttribute("name", method + "Result"), new XAttribute("type", "s:string"))))));
                messages.Add(new XElement(Wsdl + "message", new XAttribute("name", method + "SoapIn"),
                        new XElement(Wsdl + "part", new XAttribute("name", "parameters"), new XAttribute("element", "tns:" + method))),
                    new XElement(Wsdl + "message", new XAttribute("name", method + "SoapOut"),
                        new XElement(Wsdl + "part", new XAttribute("name", "parameters"), new XAttribute("element", "tns:" + method + "Response"))));
                portType.Add(new XElement(Wsdl + "operation", new XAttribute("name", method),
                    new XElement(Wsdl + "input", new XAttribute("message", "tns:" + method + "SoapIn")),
                    new XElement(Wsdl + "output", new XAttribute("message", "tns:" + method + "SoapOut"))));
                binding.Add(new XElement(Wsdl + "operation", new XAttribute("name", method),
                    new XElement(WsdlSoap + "operation", new XAttribute("soapAction", Tns + method), new XAttribute("style", "document")),
                    new XElement(Wsdl + "input", new XElement(WsdlSoap + "body", new XAttribute("use", "literal"))),
                    new XElement(Wsdl + "output", new XElement(WsdlSoap + "body", new XAttribute("use", "literal")))));
            }
            return new XElement(Wsdl + "definitions", new XAttribute("targetNamespace", Tns),
                new XAttribute(XNamespace.Xmlns + "wsdl", Wsdl), new XAttribute(XNamespace.Xmlns + "soap", WsdlSoap),
                new XAttribute(XNamespace.Xmlns + "s", Xs), new XAttribute(XNamespace.Xmlns + "tns", Tns),
                new XElement(Wsdl + "types", schema), messages.Elements(), portType, binding,
                new XElement(Wsdl + "service", new XAttribute("name", service),
                    new XElement(Wsdl + "port", new XAttribute("name", service + "Soap"), new XAttribute("binding", "tns:" + service + "Soap"),
                        new XElement(WsdlSoap + "address", new XAttribute("location", location))))).ToString();
        }
    }
}
