// Stand-in for the outside servers the program talks to: a small HTTP/1.1 server on 127.0.0.1 only. It takes both
// normal requests ("POST /path") and proxy-style requests ("GET http://host/path", as sent by clients that use
// http_proxy), and hands each to the handler that Routes names for the request's host.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace StandIn
{
    public class HttpServer
    {
        private readonly TcpListener listener;

        public string DataDir { get; private set; }

        public int Port { get { return ((IPEndPoint)this.listener.LocalEndpoint).Port; } }

        /// <summary>Port 0 takes a free port (see Port after Start).</summary>
        public HttpServer(int port, string dataDir)
        {
            this.listener = new TcpListener(IPAddress.Loopback, port);
            this.DataDir = dataDir;
        }

        public void Start()
        {
            this.listener.Start();
            Thread thread = new Thread(this.AcceptLoop);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            this.listener.Stop();
        }

        private void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = this.listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return; // stopped
                }
                Thread thread = new Thread(() => this.Serve(client));
                thread.IsBackground = true;
                thread.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    bool keepAlive = true;
                    while (keepAlive)
                    {
                        HttpRequest request = this.ReadRequest(stream);
                        if (request == null)
                        {
                            return;
                        }
                        HttpResponse response;
                        try
                        {
                            response = Routes.Handle(request);
                        }
                        catch (Exception ex)
                        {
                            Console.Error.WriteLine("StandIn: " + request.Method + " " + request.Url + ": " + ex);
                            response = HttpResponse.Text(500, "text/plain", ex.Message);
                        }
                        // Any HTTP/1.0 request closes the connection here, even one sent with
                        // "Connection: keep-alive", which real HTTP/1.0 servers may keep open.
                        keepAlive = !string.Equals(request.Header("Connection") ?? request.Header("Proxy-Connection"), "close", StringComparison.OrdinalIgnoreCase)
                            && request.Version != "HTTP/1.0";
                        this.WriteResponse(stream, response, keepAlive);
                    }
                }
                catch (IOException)
                {
                }
                catch (SocketException)
                {
                }
            }
        }

        private HttpRequest ReadRequest(Stream stream)
        {
            string line = ReadLine(stream);
            while (line == "")
            {
                line = ReadLine(stream);
            }
            if (line == null)
            {
                return null;
            }
            string[] parts = line.Split(' ');
            HttpRequest request = new HttpRequest();
            request.Method = parts[0];
            request.Version = parts.Length > 2 ? parts[2] : "HTTP/1.0";
            request.DataDir = this.DataDir;
            string header;
            while (!string.IsNullOrEmpty(header = ReadLine(stream)))
            {
                int colon = header.IndexOf(':');
                if (colon > 0)
                {
                    request.Headers[header.Substring(0, colon).Trim()] = header.Substring(colon + 1).Trim();
                }
            }
            string target = parts.Length > 1 ? parts[1] : "/";
            // A proxy-style request names the whole address; a normal one names the path and the Host header the host.
            request.Url = target.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || target.StartsWith("https://", StringComparison.OrdinalIgnoreCase)
                ? new Uri(target)
                : new Uri("http://" + (request.Header("Host") ?? "127.0.0.1") + target);
            if (string.Equals(request.Header("Expect"), "100-continue", StringComparison.OrdinalIgnoreCase))
            {
                byte[] cont = Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n");
                stream.Write(cont, 0, cont.Length);
            }
            request.Body = ReadBody(stream, request);
            return request;
        }

        private static byte[] ReadBody(Stream stream, HttpRequest request)
        {
            MemoryStream body = new MemoryStream();
            if (string.Equals(request.Header("Transfer-Encoding"), "chunked", StringComparison.OrdinalIgnoreCase))
            {
                int size;
                while ((size = Convert.ToInt32(ReadLine(stream).Split(';')[0].Trim(), 16)) > 0)
                {
                    Copy(stream, body, size);
                    ReadLine(stream);
                }
                while (!string.IsNullOrEmpty(ReadLine(stream)))
                {
                }
            }
            else if (request.Header("Content-Length") != null)
            {
                Copy(stream, body, int.Parse(request.Header("Content-Length")));
            }
            return body.ToArray();
        }

        private static void Copy(Stream from, Stream to, int count)
        {
            byte[] buffer = new byte[8192];
            while (count > 0)
            {
                int n = from.Read(buffer, 0, Math.Min(buffer.Length, count));
                if (n <= 0)
                {
                    throw new IOException("connection closed in the body");
                }
                to.Write(buffer, 0, n);
                count -= n;
            }
        }

        /// <summary>One CRLF-terminated line, or null at the end of the stream.</summary>
        private static string ReadLine(Stream stream)
        {
            List<byte> bytes = new List<byte>();
            int b;
            while ((b = stream.ReadByte()) != -1 && b != '\n')
            {
                bytes.Add((byte)b);
            }
            if (b == -1 && bytes.Count == 0)
            {
                return null;
            }
            return Encoding.UTF8.GetString(bytes.ToArray()).TrimEnd('\r');
        }

        private void WriteResponse(Stream stream, HttpResponse response, bool keepAlive)
        {
            StringBuilder head = new StringBuilder();
            head.Append("HTTP/1.1 ").Append(response.Status).Append(' ').Append(response.Reason).Append("\r\n");
            head.Append("Content-Type: ").Append(response.ContentType).Append("\r\n");
            head.Append("Content-Length: ").Append(response.Body.Length).Append("\r\n");
            foreach (KeyValuePair<string, string> h in response.Headers)
            {
                head.Append(h.Key).Append(": ").Append(h.Value).Append("\r\n");
            }
            head.Append("Connection: ").Append(keepAlive ? "keep-alive" : "close").Append("\r\n\r\n");
            byte[] headBytes = Encoding.UTF8.GetBytes(head.ToString());
            stream.Write(headBytes, 0, headBytes.Length);
            stream.Write(response.Body, 0, response.Body.Length);
            stream.Flush();
        }
    }
}
