// Stand-in for the maker's update server (which can't be reached from here), for SOLSARO on this machine.
// Usage: UpdateServer.exe <port> <folder>
// Listens on http://127.0.0.1:<port>/ and serves the files of <folder> by their path below it, e.g.
// /updates/qr2114000/qrsetup.exe -> <folder>/updates/qr2114000/qrsetup.exe; 404 for anything missing.
using System;
using System.IO;
using System.Net;

namespace UpdateServer
{
    internal class Program
    {
        static void Main(string[] args)
        {
            string root = Path.GetFullPath(args[1]);
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + int.Parse(args[0]) + "/");
            listener.Start();
            Console.WriteLine("Serving " + root + " on http://127.0.0.1:" + args[0] + "/");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string relative = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/');
                string file = Path.GetFullPath(Path.Combine(root, relative.Replace('/', Path.DirectorySeparatorChar)));
                try
                {
                    if (file.StartsWith(root + Path.DirectorySeparatorChar) && File.Exists(file))
                    {
                        byte[] body = File.ReadAllBytes(file);
                        context.Response.ContentType = "application/octet-stream";
                        context.Response.ContentLength64 = body.Length;
                        context.Response.OutputStream.Write(body, 0, body.Length);
                    }
                    else
                    {
                        context.Response.StatusCode = 404;
                    }
                    Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + context.Response.StatusCode);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(context.Request.Url.AbsolutePath + ": " + ex.Message);
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }
    }
}
