// Stand-in for ThingSpeak's CheerLights channel (1417), which this machine cannot reach.
// It keeps the colours posted to it: GET /update?field1=<colour> stores one and answers
// the new entry's number; GET /channels/1417/field/1/last.txt answers the last one.
// Usage: mono ThingSpeak.exe [port]   (listens on http://127.0.0.1:<port>/, 8421 by default)
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

static class ThingSpeak
{
    static void Main(string[] args)
    {
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + (args.Length > 0 ? args[0] : "8421") + "/");
        listener.Start();
        List<string> entries = new List<string>();
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            string path = context.Request.Url.AbsolutePath;
            string field1 = context.Request.QueryString["field1"];
            string body = null;
            if (path == "/update" && field1 != null)
            {
                entries.Add(field1);
                body = entries.Count.ToString();
            }
            else if (path == "/channels/1417/field/1/last.txt" && entries.Count > 0)
            {
                body = entries[entries.Count - 1];
            }
            if (body == null)
            {
                context.Response.StatusCode = 404;
                body = "Not Found";
            }
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            context.Response.ContentType = "text/plain";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
