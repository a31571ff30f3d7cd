using System;
using System.Globalization;
using System.Resources;
using Gettext.Cs;
using Belrilio.Controls;
using System.Windows.Forms;

namespace Belrilio.ManualControl
{
    /// <summary>
    /// Maps interface texts to the user's language through a Gettext resource manager that reads
    /// translation files laid out by FileFormat under ResourcesDirectory.
    /// </summary>
    class Translate
    {
        static object resourceManLock = new object();
        private static ResourceManager resourceMan;
        /// <summary>
        /// These initializers read the user's Localization settings once, when the type is first
        /// used. Later changes to the settings do not apply until the next start.
        /// </summary>
        private static CultureInfo resourceCulture = CultureInfo.GetCultureInfo(GetSetting("Language", "en"));

        private static string resourcesDir = GetSetting("ResourcesDir", "Languages");

        /// <summary>
        /// The {{culture}} and {{resource}} placeholders are passed as-is to the Gettext resource
        /// manager, which fills them to build each file path.
        /// </summary>
        private static string fileFormat = GetSetting("ResourcesFileFormat", "{{culture}}/{{resource}}.po");
        private static string GetSetting(string setting, string defaultValue)
        {
            return Jalrera.Settings.SettingsManager.UserSettings.Get("Localization", setting, defaultValue);
        }

        public const string ResourceName = "Belrilio.ManualControl";

        /// <summary>
        /// Gets or sets the resources directory.
        /// </summary>
        /// <value>The resources directory.</value>
        public static string ResourcesDirectory
        {
            get { return resourcesDir; }
            set { resourcesDir = value; }
        }

        /// <summary>
        /// Gets or sets the file format.
        /// </summary>
        /// <value>The file format.</value>
        public static string FileFormat
        {
            get { return fileFormat; }
            set { fileFormat = value; }
        }

        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                // Double-checked locking builds the manager only once. After the first access,
                // changing ResourcesDirectory or FileFormat no longer affects the lookup.
                if (resourceMan == null)
                {
                    lock (resourceManLock)
                    {
                        if (resourceMan == null)
                        {
                            string resFolder = resourcesDir;
                            resourceMan = new GettextResourceManager(ResourceName, resFolder, fileFormat);
                        }
                    }
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Overrides the current thread's CurrentUICulture property for all
        /// resource lookups using this strongly typed resource class.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// Returns the translated string for the specified CultureInfo, 
        /// using the entire name as the lookup key.  
        /// If no entry can be found, the default value will be returned.
        /// </summary>
        /// <param name="t">The message string.</param>
        public static string T(string t)
        {
            return T(null, t);
        }

        /// <summary>
        /// Returns the translated string for the specified CultureInfo, 
        /// using the entire name as the lookup key.  
        /// If no entry can be found, the default value will be returned.
        /// </summary>
        /// <param name="info">The CultureInfo to lookup the key.</param>
        /// <param name="t">The message string.</param>
        public static string T(CultureInfo info, string t)
        {
            // Null or empty text is returned unchanged and never looked up.
            if (string.IsNullOrEmpty(t))
                return t;
            // A null culture falls back to the Culture property, not to the thread's
            // CurrentUICulture.
            string s = ResourceManager.GetString(t, info ?? resourceCulture);
            // An empty translation counts as missing, so the source text is shown instead of a
            // blank.
            if (!string.IsNullOrEmpty(s))
                return s;
            return t;
        }

        /// <summary>
        /// Returns the translated string for the specified CultureInfo, 
        /// using the entire name as the lookup key.  
        /// If no entry can be found, the default value will be returned.
        /// </summary>
        /// <param name="t">
        /// Message string that contains formatting information.</param>
        /// <param name="parameters">
        /// Values to pass along to the formatting library</param>
        public static string T(string t, params object[] parameters)
        {
            return T(null, t, parameters);
        }

        /// <summary>
        /// Returns the translated string for the specified CultureInfo, 
        /// using the entire name as the lookup key.  
        /// If no entry can be found, the default value will be returned.
        /// </summary>
        /// <param name="info">The CultureInfo to lookup the key.</param>
        /// <param name="t">
        /// Message string that contains formatting information.</param>
        /// <param name="parameters">
        /// Values to pass along to the formatting library</param>
        public static string T(CultureInfo info, string t, params object[] parameters)
        {
            if (string.IsNullOrEmpty(t))
                return t;
            // Formatting runs after translation, so the translated text must keep the same {0},
            // {1} placeholders. A mismatch throws FormatException from string.Format.
            return string.Format(T(info, t), parameters);
        }

        /// <summary>
        /// Marks the created string as a literal that should be translated.  
        /// The string must also be marked with the function underneath T(...).
        /// This is a no operation function.
        /// </summary>
        /// <param name="t">The string to be marked as translatable.</param>
        public static string M(string t)
        {
            // Returns the input unchanged. It only tags literals so they can be picked up for
            // translation and later passed through T.
            return t;
        }

        public static System.Resources.ResourceSet GetResourceSet(CultureInfo culture)
        {
            // Both flags are true: the set is loaded if needed, and parent cultures are tried when
            // the exact culture has none.
            return ResourceManager.GetResourceSet(culture, true, true);
        }

        /// <summary>
        /// Walks the control tree recursively and replaces each text with its translation in place.
        /// Running it twice would look up already-translated text.
        /// </summary>
        public static void TranslateControls(Control cntrl)
        {
            // Containers translate their children first, then their own caption if it has one.
            if (cntrl.Controls.Count > 0)
            {
                foreach (Control c in cntrl.Controls)
                    TranslateControls(c);
                if (!string.IsNullOrEmpty(cntrl.Text))
                    cntrl.Text = T(cntrl.Text);
            }
            else if (cntrl != null)
            {
                try
                {
                    cntrl.Text = T(cntrl.Text);

                }
                catch (NotSupportedException)
                {
                    // Some controls do not support the Text property
                }
                // Button second captions, list columns, tab pages and tool strip items are not in
                // Controls, so they are translated here explicitly.
                if (cntrl is BelrilioButton)
                    ((BelrilioButton)cntrl).Text2 = T(((BelrilioButton)cntrl).Text2);
                if (cntrl is ListView)
                    foreach (ColumnHeader hdr in ((ListView)cntrl).Columns)
                        hdr.Text = T(hdr.Text);
                if (cntrl is TabControl)
                    foreach (TabPage hdr in ((TabControl)cntrl).TabPages)
                        hdr.Text = T(hdr.Text);
                if (cntrl is ToolStrip)
                    foreach (ToolStripItem item in ((ToolStrip)cntrl).Items)
                    {
                        item.Text = T(item.Text);
                        var dropDown = item as ToolStripDropDownItem;
                        // Only one level of drop-down items is translated. Deeper submenus are
                        // left as they are.
                        if (dropDown != null && dropDown.HasDropDownItems)
                            foreach (ToolStripItem sub in dropDown.DropDownItems)
                                sub.Text = T(sub.Text);

                    }
            }
        }
    }
}
