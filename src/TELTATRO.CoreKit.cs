/*
 * Wraps paths in immutable Url values and writes or deletes Windows file-type associations under
 * HKEY_CLASSES_ROOT, where the open command points at whatever FinalExecutablePath holds when
 * registration runs.
 */
using System;
using System.IO;

namespace TELTATRO.CoreKit {
	public interface IUrl {
		IUrl AddFile(string file);
	}

	public class Url : IUrl {
		string path;
		public Url(string path) { this.path = path; }
		/// <summary>
		/// Returns a new Url instead of mutating this one, so shared statics like StartupPath stay
		/// fixed.
		/// </summary>
		public IUrl AddFile(string file) { return new Url(Path.Combine(path, file)); }
		public override string ToString() { return path; }
		public static IUrl FinalExecutablePath = new Url(Environment.GetCommandLineArgs()[0]);
		public static IUrl StartupPath = new Url(AppDomain.CurrentDomain.BaseDirectory);
	}

	public abstract class Registry {
		static Microsoft.Win32.RegistryKey classes = Microsoft.Win32.Registry.ClassesRoot;
		public static void RegisterFileExtension(string extension, string progId, string description) {
			classes.CreateSubKey("." + extension).SetValue("", progId);
			classes.CreateSubKey(progId).SetValue("", description);
			// Quoting both parts keeps paths with spaces intact when the shell substitutes the
			// opened file for %1.
			classes.CreateSubKey(progId + @"\shell\open\command").SetValue("", "\"" + Url.FinalExecutablePath + "\" \"%1\"");
		}
		public static void UnregisterFileExtension(string extension, string progId) {
			classes.DeleteSubKeyTree("." + extension, false);
			classes.DeleteSubKeyTree(progId, false);
		}
	}

	public abstract class StringManager {
		public static string Get(Type type, int id, string s) { return s; }
	}
}
