// Stands in for the ticket retrieval service, which is outside this project: answers
// GET ?docNumber=...&pcc=... with <root>/<pcc>/<docNumber>.json as stored, or 404.
using System;
using System.IO;
using System.Net;
using System.Threading;

public static class TicketService
{
    public static void Start(string prefix, string root)
    {
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add(prefix);
        listener.Start();
        new Thread(() =>
        {
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string path = $"{root}/{context.Request.QueryString["pcc"]}/{context.Request.QueryString["docNumber"]}.json";
                if (File.Exists(path))
                    context.Response.OutputStream.Write(File.ReadAllBytes(path));
                else
                    context.Response.StatusCode = 404;
                context.Response.Close();
            }
        }) { IsBackground = true }.Start();
    }

    public static void Main(string[] args)
    {
        Start(args[0], args[1]);
        Console.WriteLine("Ticket service stand-in listening on " + args[0]);
        Thread.Sleep(Timeout.Infinite);
    }
}
