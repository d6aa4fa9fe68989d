<%@ WebHandler Language="C#" Class="SMSGateway" %>
// Stand-in for the SMS gateway (the real one can't be had here): it records each message it is sent
// (POST mobileno, message, templateid ...) in App_Data/sms.txt, and lists them on GET (?mobileno= filters).
using System;
using System.IO;
using System.Linq;
using System.Web;

public class SMSGateway : IHttpHandler
{
    static readonly object Gate = new object();

    public bool IsReusable { get { return true; } }

    public void ProcessRequest(HttpContext context)
    {
        string file = context.Server.MapPath("~/App_Data/sms.txt");
        context.Response.ContentType = "text/plain";
        lock (Gate)
        {
            if (context.Request.HttpMethod == "POST")
            {
                string mobile = context.Request.Form["mobileno"], message = context.Request.Form["message"];
                if (string.IsNullOrEmpty(mobile) || string.IsNullOrEmpty(message))
                {
                    context.Response.StatusCode = 400;
                    context.Response.Write("mobileno and message are required");
                    return;
                }
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.AppendAllText(file, mobile + "\t" + message.Replace("\r", " ").Replace("\n", " ") + Environment.NewLine);
                context.Response.Write("OK");
                return;
            }
            string filter = context.Request.QueryString["mobileno"];
            var lines = File.Exists(file) ? File.ReadAllLines(file) : new string[0];
            foreach (var line in lines.Where(l => string.IsNullOrEmpty(filter) || l.StartsWith(filter + "\t")))
                context.Response.Write(line + "\n");
        }
    }
}
