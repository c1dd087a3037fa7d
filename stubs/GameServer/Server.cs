// This is the game's server stand-in (stubs/GameServer): not the game's own server, a plain
// local server that lets the client run.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace GameServer
{
	/// <summary>
	/// The server stand-in: an HTTP server on 127.0.0.1 that answers the client's packets from one
	/// in-memory player. Start it, point the client at BaseUrl (StaticConfig.sServerOverride), Stop
	/// it when done.
	/// </summary>
	public class Server
	{
		private readonly HttpListener listener;
		private readonly Thread thread;
		private readonly object stateLock = new object();
		private volatile bool running;

		public int Port { get; private set; }

		/// <summary>
		/// "http://127.0.0.1:&lt;port&gt;/", the base every request path is appended to.
		/// </summary>
		public string BaseUrl { get; private set; }

		public ServerApi Api { get; private set; }

		/// <summary>
		/// Requests answered since the start.
		/// </summary>
		public int RequestCount { get; private set; }

		private Server(HttpListener newListener, int port)
		{
			listener = newListener;
			Port = port;
			BaseUrl = "http://127.0.0.1:" + port + "/";
			Api = new ServerApi();
			Api.BaseUrl = BaseUrl;

			running = true;
			thread = new Thread(Serve);
			thread.IsBackground = true;
			thread.Name = "GameServer";
			thread.Start();
		}

		/// <summary>
		/// The player (the first account made); null until the client has logged in.
		/// </summary>
		public PlayerState Player
		{
			get
			{
				lock(stateLock)
				{
					return Api.Players.Count > 0 ? Api.Players[0] : null;
				}
			}
		}

		/// <summary>
		/// Runs a change of the server's state (for tests) without racing a request.
		/// </summary>
		public void WithState(Action<ServerApi> change)
		{
			lock(stateLock)
			{
				change(Api);
			}
		}

		/// <summary>
		/// Starts on the given port, or on a free one with port 0.
		/// </summary>
		public static Server Start(int port = 0)
		{
			for(int attempt = 0; attempt < 10; ++attempt)
			{
				int tryPort = port != 0 ? port : FreePort();
				HttpListener newListener = new HttpListener();
				newListener.Prefixes.Add("http://127.0.0.1:" + tryPort + "/");
				try
				{
					newListener.Start();
					return new Server(newListener, tryPort);
				}
				catch(HttpListenerException)
				{
					newListener.Close();
					// A port taken between the check and the start: try another one.
					if(port != 0)
						throw;
				}
			}

			throw new InvalidOperationException("GameServer: no free port on 127.0.0.1");
		}

		private static int FreePort()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}

		public void Stop()
		{
			if(!running)
				return;

			running = false;
			try
			{
				listener.Stop();
				listener.Close();
			}
			catch(ObjectDisposedException)
			{
			}
			thread.Join(2000);
		}

		private void Serve()
		{
			while(running)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch(Exception)
				{
					// The listener was stopped.
					break;
				}

				try
				{
					Answer(context);
				}
				catch(Exception ex)
				{
					Console.Error.WriteLine("GameServer: " + context.Request.Url + " failed: " + ex);
					try
					{
						context.Response.StatusCode = 500;
						context.Response.Close();
					}
					catch(Exception)
					{
					}
				}
			}
		}

		private void Answer(HttpListenerContext context)
		{
			ApiResponse response;
			lock(stateLock)
			{
				response = Api.Handle(context.Request.Url.AbsolutePath, context.Request.QueryString);
				RequestCount += 1;
			}

			context.Response.StatusCode = response.StatusCode;
			context.Response.ContentType = response.ContentType;
			context.Response.ContentLength64 = response.Body.Length;
			context.Response.OutputStream.Write(response.Body, 0, response.Body.Length);
			context.Response.Close();
		}
	}
}
