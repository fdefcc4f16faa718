// Stand-in for the SMS web service (the proxy in update/Reference.cs): a SOAP endpoint on
// 127.0.0.1 that records each SMS_Transmit call as a line "mobile<TAB>content" in its log file
// and answers 1 (one message sent).
//   mono SmsServer.exe [port=8765] [log=sms.log]
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace SmsServer
{
    public static class Server
    {
        const string Ns = "http://tempuri.org/";

        static void Main(string[] args)
        {
            Start(args.Length > 0 ? int.Parse(args[0]) : 8765, args.Length > 1 ? args[1] : "sms.log");
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Listens on http://127.0.0.1:port/ until the listener is stopped.</summary>
        public static HttpListener Start(int port, string log)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext c;
                    try { c = listener.GetContext(); } catch (Exception) { return; }
                    Answer(c, log);
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        static void Answer(HttpListenerContext c, string log)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(c.Request.InputStream);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("t", Ns);
            XmlNode call = doc.SelectSingleNode("//t:SMS_Transmit", ns);
            string body;
            if (call == null)
            {
                c.Response.StatusCode = 500;
                body = "<soap:Fault><faultcode>soap:Client</faultcode><faultstring>unknown method</faultstring></soap:Fault>";
            }
            else
            {
                lock (typeof(Server))
                    File.AppendAllText(log, call.SelectSingleNode("t:mobile", ns).InnerText + "\t" + call.SelectSingleNode("t:content", ns).InnerText + "\n");
                body = "<SMS_TransmitResponse xmlns=\"" + Ns + "\"><SMS_TransmitResult>1</SMS_TransmitResult></SMS_TransmitResponse>";
            }
            byte[] bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + body + "</soap:Body></soap:Envelope>");
            c.Response.ContentType = "text/xml; charset=utf-8";
            c.Response.ContentLength64 = bytes.Length;
            c.Response.OutputStream.Write(bytes, 0, bytes.Length);
            c.Response.Close();
        }
    }
}
