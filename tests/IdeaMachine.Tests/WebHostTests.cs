using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace IdeaMachine.Tests
{
	/// <summary>Runs the application as the README starts it: mono-fastcgi-server4 behind nginx on 127.0.0.1:8080.</summary>
	public sealed class WebHostTests : IDisposable
	{
		readonly string root = StandIn.Root();
		readonly Process fastCgi, nginx;

		public WebHostTests()
		{
			fastCgi = Start("fastcgi-mono-server4", "/applications=/:src/IdeaMachineAPI /socket=tcp:127.0.0.1:9001");
			// nginx runs with the root as its prefix and reads nginx.conf from there.
			nginx = Start("nginx", $"-p {root} -c nginx.conf");
			// Only nginx's port is awaited, not port 9001 of the FastCGI server.
			StandIn.WaitForPort(8080, nginx);
		}

		Process Start(string program, string arguments) =>
			Process.Start(new ProcessStartInfo(program, arguments) { WorkingDirectory = root, UseShellExecute = false });

		public void Dispose()
		{
			foreach (var process in new[] { nginx, fastCgi })
			{
				process.Kill();
				process.WaitForExit();
			}
			// File.Delete does not throw when the file is absent, so this also works if the test
			// failed before writing it.
			File.Delete(Path.Combine(root, "src/IdeaMachineAPI/cors-test.txt"));
		}

		static HttpWebResponse Send(string method, string path)
		{
			var request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:8080" + path);
			request.Method = method;
			// GetResponse throws a WebException for error statuses, so any such response fails the
			// test by exception.
			return (HttpWebResponse)request.GetResponse();
		}

		// A preflight is answered at once with the CORS headers; every other response carries Allow-Origin.
		[Fact]
		public void PreflightIsAnsweredAndEveryResponseAllowsAnyOrigin()
		{
			using (var preflight = Send("OPTIONS", "/"))
			{
				Assert.Equal(HttpStatusCode.OK, preflight.StatusCode);
				Assert.Equal("*", preflight.Headers["Access-Control-Allow-Origin"]);
				Assert.Equal("GET, POST, OPTIONS", preflight.Headers["Access-Control-Allow-Methods"]);
				Assert.Equal("Content-Type, Accept", preflight.Headers["Access-Control-Allow-Headers"]);
				Assert.Equal("1728000", preflight.Headers["Access-Control-Max-Age"]);
				Assert.Equal("", new StreamReader(preflight.GetResponseStream()).ReadToEnd());
			}
			// The file is written into the application folder so that it is served as a plain file
			// through the same host.
			File.WriteAllText(Path.Combine(root, "src/IdeaMachineAPI/cors-test.txt"), "served");
			using (var file = Send("GET", "/cors-test.txt"))
			{
				Assert.Equal("served", new StreamReader(file.GetResponseStream()).ReadToEnd());
				Assert.Equal("*", file.Headers["Access-Control-Allow-Origin"]);
				// The preflight-only headers are not added to ordinary responses.
				Assert.Null(file.Headers["Access-Control-Allow-Methods"]);
			}
		}
	}
}
