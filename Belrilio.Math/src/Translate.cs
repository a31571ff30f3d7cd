/*
 * Looks up translated strings through a gettext resource manager that is created on first use,
 * with the language, resource folder and file pattern read from the "Localization" user settings
 * when the class initializes. T returns the translation for a given or default culture, falls back
 * to the key itself, and can format it afterwards. TranslateControls walks a Windows Forms control
 * tree and replaces texts in place.
 */
using System;
using System.Text;
using System.Globalization;
using Jalrera.Settings;
using System.Resources;
using Gettext.Cs;
using System.Windows.Forms;

namespace Belrilio.Math
{
    internal class Translate
    {
        /// <summary>
        /// Guards the one-time creation of resourceMan.
        /// </summary>
        static object resourceManLock = new object();
        /// <summary>
        /// An unknown language name makes GetCultureInfo throw, so the type fails to initialize.
        /// </summary>
        static CultureInfo resourceCulture = System.Globalization.CultureInfo.GetCultureInfo(GetSetting("Language", "en"));
        static string resourcesDir = GetSetting("ResourcesDir", "Languages");
        static string fileFormat = GetSetting("ResourcesFileFormat", "{{culture}}/{{resource}}.po");
        private static ResourceManager resourceMan;
        public const string ResourceName = "Belrilio.Math";

        /// <summary>
        /// Only read when the manager is created, so a later change does not affect an existing
        /// manager.
        /// </summary>
        public static string ResourcesDirectory
        {
            get
            {
                return resourcesDir;
            }
            set
            {
                resourcesDir = value;
            }
        }

        public static string FileFormat
        {
            get
            {
                return fileFormat;
            }
            set
            {
                fileFormat = value;
            }
        }

        public static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The check outside the lock is the fast path; the second check inside stops two
                // threads from each creating a manager.
                if ((object.ReferenceEquals(resourceMan, null)))
                {
                    lock (resourceManLock)
                    {
                        if ((object.ReferenceEquals(resourceMan, null)))
                        {
                            string resourcesDir = Translate.resourcesDir;
                            resourceMan = new Gettext.Cs.GettextResourceManager(ResourceName, resourcesDir, fileFormat);
                        }
                    }
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Used by T whenever it is passed a null culture.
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

        public static string T(string t)
        {
            return T(null, t);
        }

        public static string T(CultureInfo info, string t)
        {
            // Null or empty keys come back as they are, without a lookup.
            if (string.IsNullOrEmpty(t))
                return t;
            string ret = ResourceManager.GetString(t, info == null ? Culture : info);
            // A missing translation returns the key, so untranslated text shows unchanged.
            return (string.IsNullOrEmpty(ret)) ? t : ret;
        }

        public static string T(string t, params object[] parameters)
        {
            return T(null, t, parameters);
        }

        public static string T(CultureInfo info, string t, params object[] parameters)
        {
            if (string.IsNullOrEmpty(t))
                return t;
            // The key is translated first and then formatted, so a translation must keep the same
            // {0}-style placeholders.
            return string.Format(T(info, t), parameters);
        }

        public static string M(string t)
        {
            return t;
        }

        public static System.Resources.ResourceSet GetResourceSet(CultureInfo culture)
        {
            // Asks the manager to load the set if needed and to fall back to parent cultures.
            return ResourceManager.GetResourceSet(culture, true, true);
        }

        public static void TranslateControls(Control cntrl)
        {
            // Container controls translate their children first and then their own text, if it is
            // not empty.
            if (cntrl.Controls.Count > 0)
            {
                foreach (Control sub in cntrl.Controls)
                {
                    TranslateControls(sub);
                }

                if (!string.IsNullOrEmpty(cntrl.Text))
                    cntrl.Text = T(cntrl.Text);
            }
            else if (cntrl != null)
            {
                // A control whose Text cannot be set throws NotSupportedException, which is
                // ignored so the walk goes on.
                try
                {
                    cntrl.Text = T(cntrl.Text);
                }
                catch(NotSupportedException) { }
                // Leaf controls also get their item texts translated: list view columns, tab pages
                // or tool strip items.
                if (cntrl is ListView)
                {
                    foreach (ColumnHeader ch in (cntrl as ListView).Columns)
                    {
                        ch.Text = T(ch.Text);
                    }
                }
                else if (cntrl is TabControl)
                {
                    foreach (TabPage tp in (cntrl as TabControl).TabPages)
                    {
                        tp.Text = T(tp.Text);
                    }
                }
                else if (cntrl is ToolStrip)
                {
                    foreach (ToolStripItem tsi in (cntrl as ToolStrip).Items)
                    {
                        tsi.Text = T(tsi.Text);
                    }
                }
            }
        }

        private static string GetSetting(string setting, string defaultValue)
        {
            return SettingsManager.UserSettings.Get("Localization", setting, defaultValue);
        }
    }
}
