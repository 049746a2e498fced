// Stand-in for the maker's web services, which cannot be had: it answers the program's SOAP
// calls on 127.0.0.1 (the URLs in src/Properties/Settings.cs). The licence check always refuses.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace StandIn
{
    public static class Server
    {
        const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        const string Tempuri = "http://tempuri.org/";

        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8731/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("stand-in server on " + prefix);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                try
                {
                    answer(ctx);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    ctx.Response.StatusCode = 500;
                    ctx.Response.Close();
                }
            }
        }

        static void answer(HttpListenerContext ctx)
        {
            XmlDocument request = new XmlDocument();
            request.Load(ctx.Request.InputStream);
            XmlNamespaceManager ns = new XmlNamespaceManager(request.NameTable);
            ns.AddNamespace("s", Soap);
            XmlElement call = (XmlElement)request.SelectSingleNode("/s:Envelope/s:Body/*", ns);
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + call.LocalName);
            string body;
            switch (call.LocalName)
            {
                case "validate":
                    body = validate(call);
                    break;
                default:
                    ctx.Response.StatusCode = 404;
                    ctx.Response.Close();
                    return;
            }
            byte[] reply = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + Soap
                + "\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><soap:Body>"
                + body + "</soap:Body></soap:Envelope>");
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = reply.Length;
            ctx.Response.OutputStream.Write(reply, 0, reply.Length);
            ctx.Response.Close();
        }

        /// <summary>
        /// The licence check: always refused. [0] the customer as asked, [1] error code 1 (no
        /// subscription), [2] "False", [7] the flag "n".
        /// </summary>
        static string validate(XmlElement call)
        {
            string[] reply = { call.FirstChild == null ? "" : call.FirstChild.InnerText, "1", "False", "", "", "", "", "n" };
            StringBuilder sb = new StringBuilder("<validateResponse xmlns=\"" + Tempuri + "\"><validateResult>");
            foreach (string s in reply)
            {
                sb.Append("<string>").Append(System.Security.SecurityElement.Escape(s)).Append("</string>");
            }
            return sb.Append("</validateResult></validateResponse>").ToString();
        }
    }
}
