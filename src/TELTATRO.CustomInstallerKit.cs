/*
 * Adapts the .NET Installer lifecycle to four abstract Do* hooks that subclasses implement,
 * passing each call's saved state straight through.
 */
using System.Collections;
using System.IO;
using TELTATRO.CoreKit;

namespace TELTATRO.CustomInstallerKit {
	public abstract class CustomInstaller : System.Configuration.Install.Installer {
		public abstract string ProductRegistryRoot { get; }
		public abstract string RegistryRoot { get; }
		public abstract string Title { get; }
		public abstract string ApplicationExecutable { get; }
		public bool Verbose;

		protected abstract void DoInstall(IDictionary savedState);
		protected abstract void DoCommit(IDictionary savedState);
		protected abstract void DoRollback(IDictionary savedState);
		protected abstract void DoUninstall(IDictionary savedState);

		public override void Install(IDictionary savedState) { DoInstall(savedState); }
		public override void Commit(IDictionary savedState) {
			// Before the commit hook runs, this repoints the shared FinalExecutablePath at
			// ApplicationExecutable beside this installer's assembly, so any association
			// registered in DoCommit launches the installed program instead of the process running
			// the installer.
			Url.FinalExecutablePath = new Url(Path.GetDirectoryName(GetType().Assembly.Location)).AddFile(ApplicationExecutable);
			DoCommit(savedState);
		}
		public override void Rollback(IDictionary savedState) { DoRollback(savedState); }
		public override void Uninstall(IDictionary savedState) { DoUninstall(savedState); }

		protected void LogLine(string s) { System.Console.WriteLine(s); }
	}
}
