// Stand-in for the program's web server (http://www.position-trainer.example), which does not exist here. It
// answers the two requests of Help > Check for new version: the site's root (the reachability probe) and
// /CPT_Updates.xml (the update feed, the file of that name beside this program). It listens on 127.0.0.1 only;
// the program reaches it as its HTTP proxy (http_proxy), so the program's address stays as it is.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace UpdateServer
{
	/// <summary>
	/// A small HTTP/1.1 server that answers as the program's web site does, keeping connections open
	/// between requests as a web server does.
	/// </summary>
	public class UpdateServer
	{
		/// <summary>
		/// The port the stand-in listens on when none is given.
		/// </summary>
		public const int DEFAULT_PORT = 8415;

		private readonly TcpListener _coListener;
		private readonly string _strFeedFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CPT_Updates.xml");

		/// <summary>
		/// A server on the given port of 127.0.0.1 (0: a free one, see <see cref="Port"/>).
		/// </summary>
		public UpdateServer(int nPort)
		{
			_coListener = new TcpListener(IPAddress.Loopback, nPort);
		}

		/// <summary>
		/// The port it listens on.
		/// </summary>
		public int Port
		{
			get { return ((IPEndPoint)_coListener.LocalEndpoint).Port; }
		}

		/// <summary>
		/// Starts listening; requests are answered on background threads.
		/// </summary>
		public void Start()
		{
			_coListener.Start();
			Thread thrAccept = new Thread(Accept);
			thrAccept.IsBackground = true;
			thrAccept.Start();
		}

		public void Stop()
		{
			_coListener.Stop();
		}

		/// <summary>
		/// Starts the server on the port given as the first argument, or on <see cref="DEFAULT_PORT"/>, until the
		/// process ends.
		/// </summary>
		public static void Main(string[] args)
		{
			UpdateServer coServer = new UpdateServer(args.Length > 0 ? int.Parse(args[0]) : DEFAULT_PORT);
			coServer.Start();
			Console.WriteLine("Stand-in for http://www.position-trainer.example on 127.0.0.1:" + coServer.Port
				+ "; start the program with http_proxy=http://127.0.0.1:" + coServer.Port + "/");
			Thread.Sleep(Timeout.Infinite);
		}

		private void Accept()
		{
			try
			{
				while (true)
				{
					TcpClient coClient = _coListener.AcceptTcpClient();
					Thread thrServe = new Thread(delegate() { Serve(coClient); });
					thrServe.IsBackground = true;
					thrServe.Start();
				}
			}
			catch (SocketException)
			{
				// Stopped.
			}
			catch (ObjectDisposedException)
			{
			}
		}

		/// <summary>
		/// Answers the requests on one connection until the client closes it. A request to a proxy names the
		/// whole address ("GET http://www.position-trainer.example/CPT_Updates.xml HTTP/1.1"); only its path
		/// counts. The requests are GETs without a body.
		/// </summary>
		private void Serve(TcpClient coClient)
		{
			try
			{
				using (coClient)
				{
					NetworkStream stmNet = coClient.GetStream();
					StreamReader rdrRequest = new StreamReader(stmNet, Encoding.ASCII);
					string strRequestLine;
					while (!string.IsNullOrEmpty(strRequestLine = rdrRequest.ReadLine()))
					{
						for (string strHeader = rdrRequest.ReadLine(); !string.IsNullOrEmpty(strHeader); strHeader = rdrRequest.ReadLine())
						{
						}
						string strPath = new Uri(new Uri("http://www.position-trainer.example"), strRequestLine.Split(' ')[1]).AbsolutePath;
						string strStatus = "200 OK";
						string strType = "text/xml; charset=utf-8";
						byte[] arrBody;
						if (strPath == "/")
						{
							strType = "text/html; charset=utf-8";
							arrBody = Encoding.UTF8.GetBytes("<html><body>Chess Position Trainer (stand-in of the web site)</body></html>");
						}
						else if (strPath == "/CPT_Updates.xml")
						{
							arrBody = File.ReadAllBytes(_strFeedFile);
						}
						else
						{
							strStatus = "404 Not Found";
							strType = "text/plain";
							arrBody = Encoding.UTF8.GetBytes("Not found");
						}
						Console.WriteLine(strRequestLine + " -> " + strStatus);
						byte[] arrHead = Encoding.ASCII.GetBytes("HTTP/1.1 " + strStatus + "\r\nContent-Type: " + strType
							+ "\r\nContent-Length: " + arrBody.Length + "\r\n\r\n");
						stmNet.Write(arrHead, 0, arrHead.Length);
						stmNet.Write(arrBody, 0, arrBody.Length);
					}
				}
			}
			catch (IOException)
			{
				// The client went away.
			}
		}
	}
}
