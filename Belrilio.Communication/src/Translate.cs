using System.Text;
using System.Resources;
using System.Globalization;
using System.Windows.Forms;
using Jalrera.Settings;
using Gettext.Cs;

namespace Belrilio.Communication
{
    /// <summary>
    /// The Translate class is responsible for all
    /// user interface translations. This class is a replacement
    /// for the NEW strongly typed class C# generates if you add
    /// a resource file to your project.
    /// </summary>
    public class Translate
    {
        /// <summary>
        /// Created lazily by the ResourceManager property and kept for the life of the process.
        /// </summary>
        private static ResourceManager resourceMan;

        /// <summary>
        /// ResourceName points to the name of resource file.
        /// </summary>
        public const string ResourceName = "Belrilio.Communication";

        /// <summary>
        /// Lock object for thread safe initialization.
        /// </summary>
        private static object resourceManLock = new object();

        /// <summary>
        /// ResourceCulture holds the current used Culture. By default it
        /// will get the culture from the stored language setting. If no setting
        /// exists it will default to English.
        /// </summary>
        private static CultureInfo resourceCulture = CultureInfo.GetCultureInfo(GetSetting("Language", "en"));

        /// <summary>
        /// The ResourceDir is the directory that holds all resources.
        /// It is a relative path from where the application is run. Usually
        /// the directory aside the .exe or .dll.
        /// </summary>
        private static string resourcesDir = GetSetting("ResourcesDir", "Languages");

        /// <summary>
        /// The filename format used to locate the gettext resource file.
        /// </summary>
        private static string fileFormat = GetSetting("ResourcesFileFormat", "{{culture}}/{{resource}}.po");

        /// <summary>
        /// Helper for getting a setting.
        /// </summary>
        private static string GetSetting(string setting, string defaultValue)
        {
            // All localization settings live under the "Localization" section; the default is
            // returned when the key is absent.
            return SettingsManager.UserSettings.Get("Localization", setting, defaultValue);
        }

        /// <summary>
        /// Set or get the Resource Directory.
        /// </summary>
        public static string ResourcesDirectory
        {
            get { return resourcesDir; }
            set { resourcesDir = value; }
        }

        /// <summary>
        /// Set or get the file format used to locate the gettext resource file.
        /// This is a relative path from the directory specified by the 
        /// ResourceDir.
        /// </summary>
        public static string FileFormat
        {
            get { return fileFormat; }
            set { fileFormat = value; }
        }


        /// <summary>
        /// The main place for setting and getting the culture info
        /// as well as the Gettext CS GetResourceManager.
        /// </summary>
        public static ResourceManager ResourceManager
        {
            get 
            {
                // The check runs once without the lock so later reads skip locking; the second
                // check inside the lock stops two threads that both saw null from each building a
                // manager.
                if (resourceMan == null)
                {
                    lock (resourceManLock)
                    {
                        if (resourceMan == null)
                        {
			    // The directory and file format are read only when the manager is first built, so
			    // changing ResourcesDirectory or FileFormat afterwards has no effect on the cached
			    // manager.
			    var dir = resourcesDir;
                            // Here we should use our Gettext resource manager class
                            // as the one returned in the generated strictly typed class.
                            resourceMan = new GettextResourceManager(ResourceName, dir, fileFormat);
                        }
                    }
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Gets or set the current Culture. This is the culture
        /// used for translations when no culture is specified.
        /// </summary>
        public static CultureInfo Culture
        {
            get 
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Translate a text to the active language.
        /// </summary>
        /// <param name="t">Text to translate.</param>
        /// <returns>Translated text.</returns>
        public static string T(string t)
        {
            return T(null, t);
        }

        /// <summary>
        /// Translate a text to a given language.
        /// </summary>
        /// <param name="info">Language to translate to.</param>
        /// <param name="t">Text to translate.</param>
        /// <returns>Translated text.</returns>
        public static string T(CultureInfo info, string t)
        {
            // Null and empty input come back unchanged, without touching the resource manager.
            if (string.IsNullOrEmpty(t))
            {
                return t;
            }

            // Try to use gettext resource
            string translation = ResourceManager.GetString(t, info != null ? info : resourceCulture);
            // An empty or null lookup result is treated as "no translation", so the original text
            // is shown rather than a blank.
            if (!string.IsNullOrEmpty(translation))
            {
                return translation;
            }

            // No translation exists
            return t;
        }

        /// <summary>
        /// Translate a text to the active language with string format parameters.
        /// </summary>
        /// <param name="t">Text to translate.</param>
        /// <param name="parameters">Format parameters.</param>
        /// <returns>Translated text.</returns>
        public static string T(string t, params object[] parameters)
        {
            return T(null, t, parameters);
        }

        /// <summary>
        /// Translate a text to a given language with string format parameters.
        /// </summary>
        /// <param name="info">Language to translate to.</param>
        /// <param name="t">Text to translate.</param>
        /// <param name="parameters">Format parameters.</param>
        /// <returns>Translated text.</returns>
        public static string T(CultureInfo info, string t, params object[] parameters)
        {
            if (string.IsNullOrEmpty(t))
            {
                return t;
            }

            // The translated text is used as the format string, so a translation must keep the
            // same {0}, {1} placeholders as the original or string.Format throws a
            // FormatException.
            return string.Format(T(info, t), parameters);
        }

        /// <summary>
        /// Mark a text as a translate text, used when extracting gettext
        /// resource with the gettext tools.
        /// </summary>
        /// <param name="t">Text to mark.</param>
        /// <returns>Marked text.</returns>
        public static string M(string t)
        {
            // Returns the text untouched; it only marks a literal for the gettext extraction
            // tools, and the caller still translates it later with T.
            return t;
        }

        /// <summary>
        /// Get a ResourceSet for a specific CultureInfo
        /// </summary>
        public static ResourceSet GetResourceSet(CultureInfo culture)
        {
            // The two true arguments create the set if it is not loaded yet and fall back to
            // parent cultures.
            return ResourceManager.GetResourceSet(culture, true, true);
        }

        /// <summary>
        /// Translate a C# Windows Forms Control, and all its child controls.
        /// </summary>
        public static void TranslateControls(Control cntrl)
        {
            // This dereferences cntrl before the null check further down, so a null control throws
            // here.
            if (cntrl.Controls.Count > 0)
            {
                // translate all sub controls
                foreach (Control child in cntrl.Controls)
                {
                    // Children are translated before the container, so a container's text is
                    // translated after everything inside it.
                    TranslateControls(child);
                }

                // translate the container ctrl
                if (!string.IsNullOrEmpty(cntrl.Text))
                    cntrl.Text = Translate.T(cntrl.Text);
            }
            else
            {
                if (cntrl != null)
                {
                    // Leaf controls are translated even when their text is empty; T returns empty
                    // text unchanged.
                    cntrl.Text = Translate.T(cntrl.Text);

                    // Translate any ListView headers
                    if (cntrl is ListView)
                    {
                        // translate all columns
                        foreach (ColumnHeader columnHeader in ((ListView)cntrl).Columns)
                        {
                            columnHeader.Text = Translate.T(columnHeader.Text);
                        }
                    }

                    // Translate Tab Page Controls
                    if (cntrl is TabControl)
                    {
                        // translate all tab headers
                        foreach (TabPage tabPage in ((TabControl)cntrl).TabPages)
                        {
                            tabPage.Text = Translate.T(tabPage.Text);
                        }
                    }
                }
            }
        }
    }
}
