// Stand-in for the program's two licence servers, which are not rebuilt here: the AuthenticationService of 001_Final
// (namespace http://Licensing.org/Services/) and the ZenvoRix Validator of 004_DorvoLor (namespace
// http://www.zenvorix.com/InstallKey). It listens on 127.0.0.1 and refuses every SOAP 1.1 call with a SOAP fault.
// Start it with `mono LicenseServer.exe <port>`, or in-process with new LicenseServer().Start().
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace Stubs
{
    public class LicenseServer
    {
        private static readonly string[][] Services =
        {
            new[] { "http://Licensing.org/Services/", "CheckLicense", "ActivateMachine", "CheckLicenseV2", "RegisterSale" },
            new[] { "http://www.zenvorix.com/InstallKey", "ValidateSurety", "GetUtcDateTime" },
        };

        private HttpListener listener;
        private int requests;

        public string Url { get; private set; }

        public int Requests
        {
            get { return requests; }
        }

        public static void Main(string[] args)
        {
            LicenseServer server = new LicenseServer();
            server.Start(int.Parse(args[0]));
            Console.WriteLine("Licence server stand-in refusing every call at " + server.Url);
            Thread.Sleep(Timeout.Infinite);
        }

        public LicenseServer Start()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return Start(port);
        }

        public LicenseServer Start(int port)
        {
            Url = "http://127.0.0.1:" + port + "/";
            listener = new HttpListener();
            listener.Prefixes.Add(Url);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
            return this;
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (listener.IsListening)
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
                Interlocked.Increment(ref requests);
                Refuse(context);
            }
        }

        // Names the operation of the request in the fault; a request that is no call of either service gets a client fault.
        private static void Refuse(HttpListenerContext context)
        {
            string code = "soap:Client";
            string reason = "Not a SOAP call of a licence service";
            try
            {
                XmlDocument request = new XmlDocument();
                request.Load(context.Request.InputStream);
                XmlNamespaceManager names = new XmlNamespaceManager(request.NameTable);
                names.AddNamespace("soap", "http://schemas.xmlsoap.org/soap/envelope/");
                XmlNode call = request.SelectSingleNode("/soap:Envelope/soap:Body/*", names);
                foreach (string[] service in Services)
                {
                    if (call != null && call.NamespaceURI == service[0] && Array.IndexOf(service, call.LocalName, 1) > 0)
                    {
                        code = "soap:Server";
                        reason = "Licence refused: " + call.LocalName + " (" + service[0] + ")";
                    }
                }
            }
            catch (XmlException)
            {
            }
            byte[] body = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><soap:Fault>" +
                "<faultcode>" + code + "</faultcode><faultstring>" + SecurityElement.Escape(reason) + "</faultstring>" +
                "</soap:Fault></soap:Body></soap:Envelope>");
            HttpListenerResponse response = context.Response;
            response.StatusCode = 500;
            response.ContentType = "text/xml; charset=utf-8";
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
            response.Close();
        }
    }
}
