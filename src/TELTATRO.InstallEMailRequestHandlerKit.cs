/*
 * Registers and unregisters the "mcrequest" file extension for the EMailRequestHandler executable,
 * either from an installer or standalone. The installer subclass supplies product names, runs
 * registration in its commit step and removal in its uninstall step, and does nothing on install
 * or rollback. The standalone path briefly points the shared final executable path at that
 * executable beside the startup path, registers, then restores the path.
 */
using System.ComponentModel;

using TELTATRO.CoreKit;
using TELTATRO.CustomInstallerKit;

namespace TELTATRO.InstallEMailRequestHandlerKit {
	public abstract class EMailRequestHandlerFileExtensions {
		public static void Install() {
			Registry.RegisterFileExtension("mcrequest", "TELTATRO.TorbeTraEMailRequest", "EMailRequest");
		}

		public static void InstallStandAlone() {
			// Saves the shared path so the finally block can restore it even if registration
			// throws.
			IUrl oldPath = Url.FinalExecutablePath;
			try {
				Url.FinalExecutablePath = Url.StartupPath.AddFile(new EMailRequestHandlerCustomInstaller().ApplicationExecutable);
				Install();
			} finally {
				Url.FinalExecutablePath = oldPath;
			}

		}

	}



	[RunInstaller(true)]
	public class EMailRequestHandlerCustomInstaller : CustomInstaller {
		public override string ProductRegistryRoot { get { return "EMailRequestHandler"; } }
		public override string RegistryRoot { get { return "EMailRequestHandlerInstaller"; } }
		public override string Title { get { return "EMailRequestHandler Installer"; } }

		public override string ApplicationExecutable { get { return "EMailRequestHandler.exe"; } }

		public EMailRequestHandlerCustomInstaller() {
			Verbose = false;
		}

		protected override void DoCommit(System.Collections.IDictionary savedState) {
			RunInstallScript();
		}

		protected override void DoInstall(System.Collections.IDictionary savedState) {
		}

		protected override void DoRollback(System.Collections.IDictionary savedState) {
		}

		protected override void DoUninstall(System.Collections.IDictionary savedState) {
			RunUninstallScript();
		}

		protected void RunInstallScript() {
			LogLine(LocalizedStrings.Get(6, "Registering file extensions..."));
			EMailRequestHandlerFileExtensions.Install();
		}

		protected void RunUninstallScript() {
			// Uses the same extension and type name that Install registers, so the two must change
			// together.
			Registry.UnregisterFileExtension("mcrequest", "TELTATRO.TorbeTraEMailRequest");
		}
	}

	abstract class LocalizedStrings : StringManager {
		public static string Get(int id, string s) { return StringManager.Get(typeof(LocalizedStrings), id, s); }
	}
}
