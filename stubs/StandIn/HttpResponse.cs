// Stand-in for the outside servers the program talks to: one answer of the stand-in server.
using System.Collections.Generic;
using System.Text;

namespace StandIn
{
    public class HttpResponse
    {
        public int Status = 200;
        public string Reason = "OK";
        public string ContentType = "text/html; charset=utf-8";
        public byte[] Body = new byte[0];
        public Dictionary<string, string> Headers = new Dictionary<string, string>();

        public static HttpResponse Text(int status, string contentType, string text)
        {
            return Bytes(status, contentType, Encoding.UTF8.GetBytes(text));
        }

        public static HttpResponse Bytes(int status, string contentType, byte[] body)
        {
            HttpResponse response = new HttpResponse();
            response.Status = status;
            // Only 200, 404 and 500 get their standard reason phrase; every other status is sent
            // with "Status".
            response.Reason = status == 200 ? "OK" : status == 404 ? "Not Found" : status == 500 ? "Internal Server Error" : "Status";
            response.ContentType = contentType;
            response.Body = body;
            return response;
        }
    }
}
