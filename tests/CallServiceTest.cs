using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace TALRARIO
{
	/// <summary>
	/// Runs CallService as a user does, in a fresh current folder whose services/ holds the services
	/// </summary>
	public class CallServiceTest : IDisposable
	{
		private readonly string home = Directory.GetCurrentDirectory();

		private const string SERVICE = "services/MSSQL$A";

		public CallServiceTest()
		{
			string folder = Directory.CreateTempSubdirectory().FullName;
			Directory.CreateDirectory(Path.Combine(folder, "services"));
			Directory.SetCurrentDirectory(folder);
		}

		public void Dispose()
		{
			string folder = Directory.GetCurrentDirectory();
			Directory.SetCurrentDirectory(home);
			Directory.Delete(folder, true);
		}

		private static int Run(params string[] args)
		{
			return (int)typeof(CallService).Assembly.EntryPoint.Invoke(null, new object[] { args });
		}

		[Theory]
		[InlineData("Stopped", "START", "Running")]
		[InlineData("Running", "STOP", "Stopped")]
		[InlineData("Running", "REBOOT", "Running")]
		[InlineData("Stopped", "REBOOT", "Running")]
		public void ModeChangesService(string before, string mode, string after)
		{
			File.WriteAllText(SERVICE, before);
			Assert.Equal(0, Run("A", mode));
			Assert.Equal(after, File.ReadAllText(SERVICE));
		}

		[Fact]
		public void Rules()
		{
			//no such service
			Assert.Equal(3, Run("B", "START"));

			//the default instance is its own service
			File.WriteAllText("services/MSSQLSERVER", "Stopped");
			Assert.Equal(0, Run("MSSQLSERVER", "START"));

			//a pending service is left as it is
			File.WriteAllText(SERVICE, "StartPending");
			Assert.Equal(0, Run("A", "START"));
			Assert.Equal("StartPending", File.ReadAllText(SERVICE));

			//an unknown mode throws before the service is touched
			File.WriteAllText(SERVICE, "Running");
			Assert.Throws<TargetInvocationException>(() => Run("A", "RESTART"));
			Assert.Equal("Running", File.ReadAllText(SERVICE));
		}
	}
}
