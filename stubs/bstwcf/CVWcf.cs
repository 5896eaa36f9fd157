// Stand-in for bstwcf, the maker's licence-service client, which cannot be had: it opens a TCP
// connection to the configured address, sends the request and always refuses the licence.
using System;
using System.Configuration;
using System.IO;
using System.Net.Sockets;

namespace bstwcf
{
    public static class CVWcfConsts
    {
        // host:port of the licence service; appSetting "bstwcf.SVC_ADDR", this machine by default.
        public static string SVC_ADDR = ConfigurationManager.AppSettings["bstwcf.SVC_ADDR"] ?? "127.0.0.1:8733";
    }

    public class MessageCenter
    {
        internal TcpClient Client;

        // Sends one request line; the stand-in never grants a licence.
        public bool Request(string method, string body)
        {
            var w = new StreamWriter(Client.GetStream());
            w.WriteLine(method + " " + body);
            w.Flush();
            return false;
        }
    }

    public class CVWcf
    {
        private MessageCenter _center;

        public bool connect(out MessageCenter center, string address)
        {
            center = null;
            try
            {
                var parts = address.Split(':');
                var client = new TcpClient();
                client.Connect(parts[0], int.Parse(parts[1]));
                center = _center = new MessageCenter { Client = client };
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void close()
        {
            _center?.Client.Close();
        }
    }
}
