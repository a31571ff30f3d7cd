using System;
using System.Globalization;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Gettext.Cs;
using Jalrera.Settings;

namespace MixHardware {
	internal class Translate {
		private static readonly object resourceManLock = new object();
		private static ResourceManager resourceMan;

		/// <summary>
		/// These statics read user settings once, at type initialization. Later changes take effect
		/// only through the setters.
		/// </summary>
		private static CultureInfo resourceCulture =
			CultureInfo.GetCultureInfo(GetSetting("Language", "en"));

		private static string resourcesDir =
			GetSetting("ResourcesDir", "Languages");

		private static string fileFormat =
			GetSetting("ResourcesFileFormat", "{{culture}}/{{resource}}.po");

		public const string ResourceName = "MixHardware";

		private static string GetSetting(string setting, string defaultValue) {
			return SettingsManager.UserSettings.Get("Localization", setting, defaultValue);
		}

		public static string ResourcesDirectory {
			get { return resourcesDir; }
			set { resourcesDir = value; }
		}

		public static string FileFormat {
			get { return fileFormat; }
			set { fileFormat = value; }
		}

		/// <summary>
		/// Returns the ResourceManager of the Gettext database.
		/// </summary>
		public static ResourceManager ResourceManager {
			get {
				// Double-checked lock, so concurrent first calls build only one manager. Directory
				// and format are captured here, so setting them afterwards has no effect on
				// lookups.
				if (Translate.resourceMan == null) {
					lock (Translate.resourceManLock) {
						if (Translate.resourceMan == null) {
							string dir = ResourcesDirectory;
							resourceMan = new GettextResourceManager(ResourceName, dir, FileFormat);
						}
					}
				}
				return Translate.resourceMan;
			}
		}

		public static CultureInfo Culture {
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}

		/// gettext T() method
		/// Returns the translation for resource "msgId" localizable value
		public static string T(string t) {
			return T(null, t);
		}

		/// gettext T() method
		/// Returns the translation for resource "msgId" localizable value
		public static string T(CultureInfo info, string t) {
			// Null or empty ids are returned as they are, with no lookup.
			if (string.IsNullOrEmpty(t)) return t;
			string tr = ResourceManager.GetString(t, info ?? resourceCulture);
			// With no translation, the msgid itself is shown.
			if (!string.IsNullOrEmpty(tr)) {
				return tr;
			}
			return t;
		}

		/// gettext T() method
		/// Returns the translation for resource "msgId" parameterized localizable value
		public static string T(string t, params object[] parameters) {
			return T(null, t, parameters);
		}

		/// gettext T() method
		/// Returns the translation for resource "msgId" parameterized localizable value
		public static string T(CultureInfo info, string t, params object[] parameters) {
			if (string.IsNullOrEmpty(t)) return t;
			// Formatting happens after translation, so translated strings must keep the same
			// placeholders. A placeholder with no argument throws FormatException.
			return string.Format(T(info, t), parameters);
		}

		/// gettext M() method
		/// Marks a localizable resource identifier insertion point for gettext
		/// Furthermore, this method does nothing
		public static string M(string t) {
			return t;
		}

		public static System.Resources.ResourceSet GetResourceSet(CultureInfo culture) {
			return ResourceManager.GetResourceSet(culture, true, true);
		}

		/// <summary>
		/// A control with children translates the children first, then its own text. The ListView,
		/// TabControl and ToolStrip lists are reached only for controls without child controls.
		/// </summary>
		public static void TranslateControls(Control cntrl) {
			if (cntrl.Controls.Count > 0) {
				foreach (Control c in cntrl.Controls) {
					TranslateControls(c);
				}

				if (!string.IsNullOrEmpty(cntrl.Text)) {
					cntrl.Text = T(cntrl.Text);
				}
				return;
			}

			if (cntrl != null) {
				try {
					cntrl.Text = T(cntrl.Text);
				}
				catch (NotSupportedException) { }
				if (cntrl is ListView) {
					foreach (ColumnHeader columnHeader in ((ListView)cntrl).Columns) {
						columnHeader.Text = Translate.T(columnHeader.Text);
					}
				}
				if (cntrl is TabControl) {
					foreach (TabPage tabPage in ((TabControl)cntrl).TabPages) {
						tabPage.Text = Translate.T(tabPage.Text);
					}
				}
				if (cntrl is ToolStrip) {
					foreach (ToolStripItem toolStripItem in ((ToolStrip)cntrl).Items) {
						toolStripItem.Text = Translate.T(toolStripItem.Text);
					}
				}
			}
		}
	}
}
