/*
 * Exercises the .mcrequest association end to end by reading back the registry keys that the
 * install helpers and the custom installer write.
 */
using System.Collections;
using TELTATRO.CoreKit;
using TELTATRO.InstallEMailRequestHandlerKit;
using Xunit;
using Registry = Microsoft.Win32.Registry;

public class InstallTests {
	/// <summary>
	/// xUnit builds a new instance per test, so this clears any association left by an earlier run;
	/// false avoids an exception when none exists.
	/// </summary>
	public InstallTests() { Registry.ClassesRoot.DeleteSubKeyTree(".mcrequest", false); }

	static string Command() { return (string)Registry.ClassesRoot.OpenSubKey(Registry.ClassesRoot.OpenSubKey(".mcrequest").GetValue("") + @"\shell\open\command").GetValue(""); }

	[Fact]
	public void Install() {
		EMailRequestHandlerFileExtensions.Install();
		Assert.Equal("\"" + Url.FinalExecutablePath + "\" \"%1\"", Command());
	}

	[Fact]
	public void InstallStandAlone() {
		IUrl before = Url.FinalExecutablePath;
		EMailRequestHandlerFileExtensions.InstallStandAlone();
		Assert.Equal("\"" + Url.StartupPath.AddFile("EMailRequestHandler.exe") + "\" \"%1\"", Command());
		// Same checks that the standalone path did not replace the shared static that other
		// registrations use.
		Assert.Same(before, Url.FinalExecutablePath);
	}

	[Fact]
	public void Installer() {
		var installer = new EMailRequestHandlerCustomInstaller();
		installer.Install(new Hashtable());
		installer.Commit(new Hashtable());
		Assert.Equal("TELTATRO.TorbeTraEMailRequest", Registry.ClassesRoot.OpenSubKey(".mcrequest").GetValue(""));
		Assert.EndsWith("EMailRequestHandler.exe", Url.FinalExecutablePath.ToString());
		installer.Uninstall(new Hashtable());
		Assert.Null(Registry.ClassesRoot.OpenSubKey(".mcrequest"));
	}
}
