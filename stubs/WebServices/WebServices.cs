// Stand-in for the two web services the game calls by name: the time service
// (/cgi-bin/gts/time5a.pr answers "0=" and the current Unix time in milliseconds) and the JSON store
// (*.json: a POST whose X-HTTP-Method-Override is PUT stores its body at that path and answers it; a
// GET answers what is stored there, or null). One small HTTP/1.1 server on 127.0.0.1, one request per
// connection; the stored JSON lives in memory.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace StandIns
{
    public static class WebServices
    {
        static readonly ConcurrentDictionary<string, string> stored = new ConcurrentDictionary<string, string>();
        static readonly object gate = new object();
        static string address;

        /// <summary>Starts the server (once per process) and returns its base address, like http://127.0.0.1:PORT.</summary>
        public static string Start()
        {
            lock (gate)
            {
                if (address != null) return address;
                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                address = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
                new Thread(() =>
                {
                    while (true)
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        new Thread(() => Serve(client)) { IsBackground = true }.Start();
                    }
                }) { IsBackground = true }.Start();
                return address;
            }
        }

        /// <summary>What the JSON store holds at that path (for example /IDs/ID:x/XYC_GouMaiJiLu.json), or null.</summary>
        public static string Stored(string path) { return stored.TryGetValue(path, out string json) ? json : null; }

        static void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    Stream stream = client.GetStream();
                    string[] request = ReadLine(stream).Split(' ');
                    var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    for (string line; (line = ReadLine(stream)).Length > 0;)
                    {
                        int colon = line.IndexOf(':');
                        if (colon > 0) headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                    }
                    byte[] body = new byte[headers.TryGetValue("Content-Length", out string length) ? int.Parse(length) : 0];
                    stream.ReadExactly(body);

                    string method = request[0], path = request[1].Split('?')[0], answer = null;
                    if (path == "/cgi-bin/gts/time5a.pr")
                        answer = "0=" + DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                    else if (path.EndsWith(".json") && method == "GET")
                        answer = Stored(path) ?? "null";
                    else if (path.EndsWith(".json") && method == "POST" && headers.GetValueOrDefault("X-HTTP-Method-Override") == "PUT")
                        answer = stored[path] = Encoding.UTF8.GetString(body);

                    byte[] content = Encoding.UTF8.GetBytes(answer ?? "not found");
                    string head = "HTTP/1.1 " + (answer != null ? "200 OK" : "404 Not Found") + "\r\nContent-Type: "
                        + (path.EndsWith(".json") ? "application/json" : "text/plain") + "; charset=utf-8\r\nContent-Length: "
                        + content.Length + "\r\nConnection: close\r\n\r\n";
                    stream.Write(Encoding.ASCII.GetBytes(head));
                    stream.Write(content);
                }
                catch (Exception e) { Console.Error.WriteLine("WebServices: " + e.Message); }
            }
        }

        static string ReadLine(Stream stream)
        {
            var line = new StringBuilder();
            for (int c; (c = stream.ReadByte()) >= 0 && c != '\n';)
                if (c != '\r') line.Append((char)c);
            return line.ToString();
        }
    }
}
