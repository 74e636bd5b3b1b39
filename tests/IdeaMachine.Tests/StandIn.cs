using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace IdeaMachine.Tests
{
	/// <summary>Starts the SQL Server stand-in (stubs/SqlServer) on the port of App.config, with empty tables.</summary>
	public sealed class StandIn : IDisposable
	{
		public const int Port = 14331;
		readonly Process process;

		public StandIn()
		{
			string root = Root();
			// Both runs use paths relative to the checkout root, hence the working directory. The
			// build finishes before the server starts.
			Process.Start(new ProcessStartInfo("dotnet", "build stubs/SqlServer -v q") { WorkingDirectory = root, UseShellExecute = false }).WaitForExit();
			process = Process.Start(new ProcessStartInfo("dotnet", $"stubs/SqlServer/bin/SqlServer.dll {Port} src/DataModel/IdeaMachine.sql")
			{
				WorkingDirectory = root,
				UseShellExecute = false,
			});
			WaitForPort(Port, process);
		}

		/// <summary>The checkout's top folder, where IdeaMachine.sln is.</summary>
		public static string Root()
		{
			string root = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(root, "IdeaMachine.sln")))
				root = Path.GetDirectoryName(root.TrimEnd('/'));
			return root;
		}

		public static void WaitForPort(int port, Process server)
		{
			for (var waited = Stopwatch.StartNew(); ; Thread.Sleep(200))
			{
				try
				{
					new TcpClient("127.0.0.1", port).Close();
					return;
				}
				catch (SocketException) when (waited.Elapsed < TimeSpan.FromMinutes(2) && !server.HasExited)
				{
				}
			}
		}

		public void Dispose()
		{
			process.Kill();
			process.WaitForExit();
		}
	}

	[CollectionDefinition("database")]
	public class DatabaseCollection : ICollectionFixture<StandIn>
	{
	}
}
