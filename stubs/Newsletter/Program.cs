// Stand-in of the newsletter server that the game's subscribe screen (EmailSubscription) posts to.
// Listens on 127.0.0.1 (the port given as the first argument, else a free one), prints its address,
// prints each subscription posted to /subscribe as one line, and answers OK. Runs until stopped.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Web;

public static class Program
{
	public static void Main(string[] args)
	{
		int port = args.Length > 0 ? int.Parse(args[0]) : FreePort();
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		Console.WriteLine("newsletter listening on http://127.0.0.1:" + port + "/subscribe");
		Console.Out.Flush();
		while (true)
		{
			HttpListenerContext context = listener.GetContext();
			HttpListenerRequest request = context.Request;
			int status = 404;
			string answer = "Not found";
			if (request.HttpMethod == "POST" && request.Url.AbsolutePath == "/subscribe")
			{
				string body;
				using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
					body = reader.ReadToEnd();
				NameValueCollection form = HttpUtility.ParseQueryString(body);
				Console.WriteLine("subscribed name=" + form["name"] + " email=" + form["email"] + " list=" + form["list"] + " game=" + form["Igrica"]);
				Console.Out.Flush();
				status = 200;
				answer = "OK";
			}
			byte[] bytes = Encoding.UTF8.GetBytes(answer);
			context.Response.StatusCode = status;
			context.Response.ContentType = "text/plain";
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}
	}

	static int FreePort()
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		return port;
	}
}
