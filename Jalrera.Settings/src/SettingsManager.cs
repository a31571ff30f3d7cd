/*
 * Holds the process-wide user and application settings stores, and saves and restores Windows
 * Forms window placement through them. Both stores are created when the class is first used. Every
 * read of UserSettings or AppSettings first runs CheckAutoReset, which may overwrite the user
 * store with the application store. AutoSaveLoadPlacement registers a form in formMap and hooks
 * its events. Load applies a saved placement from the "Placement" category, move and resize events
 * track the last normal-state bounds, and FormClosed writes those bounds with the final window
 * state and saves the user file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Jalrera.Settings
{
    public class SettingsManager
    {
        /// <summary>
        /// Per-form record of the setting key, the optional load callback, and the last bounds seen
        /// while the form was in Normal state.
        /// </summary>
        class PlacementInfo
        {
            public Activation Event { get; set; }
            public string Setting { get; set; }
            public Point Location { get; set; }
            public Size Size { get; set; }
            public FormWindowState WindowState { get; set; }
        }

        public enum ActivationType
        {
            SettingsLoaded,
            SettingsSaved
        }

        public delegate void Activation(object sender, ActivationType type);

        private static Settings userSettings = new Settings(Settings.AccessEnum.UserSettings);
        private static Settings appSettings = new Settings(Settings.AccessEnum.AppSettings);
        private static Dictionary<Form, PlacementInfo> formMap = new Dictionary<Form, PlacementInfo>();

        public static Settings UserSettings
        {
            get
            {
                CheckAutoReset();
                return userSettings; 
            }
        }
        public static Settings AppSettings
        {
            get
            {
                CheckAutoReset();
                return appSettings; 
            }
        }

        /// <summary>
        /// When the "Reset" value in category "Jalrera.Settings" differs between the two stores,
        /// the user store is wiped, refilled from the application store and saved. Afterwards both
        /// hold the same value, so the copy runs again only once the application value changes.
        /// </summary>
        internal static void CheckAutoReset()
        {
            // Both reads default to "", so a Reset key missing from both stores never triggers the
            // copy.
            string a = appSettings.Get("Jalrera.Settings", "Reset", "");
            string u = userSettings.Get("Jalrera.Settings", "Reset", "");
            if (u != a)
            {
                // Copy application settings to user
                userSettings.Copy(appSettings);
            }
        }

        /// <summary>
        /// Replaces the user store with one backed by the given file. The next UserSettings access
        /// still compares its Reset value with the application store's.
        /// </summary>
        public static void OpenUserSettingsFile(string fileName)
        {
            userSettings = new Settings(fileName);
            userSettings.Refresh();
        }

        public static void OpenAppSettingsFile(string fileName)
        {
            appSettings = new Settings(fileName);
            appSettings.Refresh();
        }

        private static Point StringToPoint(string point)
        {
            // Point has a constructor that takes a Size, so "10,20" becomes Size(10, 20) and then
            // Point(10, 20).
            return new Point(StringToSize(point));
        }

        private static Size StringToSize(string size)
        {
            // Expects "width,height". A missing comma or a non-numeric part makes the indexing or
            // int.Parse throw.
            string[] arr = size.Split(',');
            return new Size(int.Parse(arr[0]), int.Parse(arr[1]));
        }

        private static FormWindowState StringToState(string state)
        {
            // Casts the stored integer straight to the enum, e.g. "2" gives
            // FormWindowState.Maximized.
            return (FormWindowState)int.Parse(state);
        }

        public static void AutoSaveLoadPlacement(string setting, Form form, Activation action = null)
        {
            // Captures the form's current bounds so that a close with no move or resize still
            // saves something. Registering the same form again replaces its record.
            formMap[form] = new PlacementInfo()
            {
                Event = action,
                Setting = setting,
                Size = form.Size,
                Location = form.Location,
                WindowState = form.WindowState
            };
            form.Load += OnFormLoad;
            form.FormClosed += OnFormClosed;
            form.Resize += OnFormResize;
            form.LocationChanged += OnLocationChanged;

            // We need to set the location manually
            if (UserSettings.Get("Placement", setting, "") != "") form.StartPosition = FormStartPosition.Manual;
        }

        private static void OnLocationChanged(object sender, EventArgs e)
        {
            Form f = sender as Form;
            PlacementInfo info = formMap[f];
            // Keeps only Normal-state moves, so a maximized or minimized form's position never
            // replaces the bounds it restores to.
            if (f.WindowState == FormWindowState.Normal) info.Location = f.Location;
        }

        private static void OnFormResize(object sender, EventArgs e)
        {
            Form f = sender as Form;
            PlacementInfo info = formMap[f];
            if (f.WindowState == FormWindowState.Normal) info.Size = f.Size;
        }

        private static void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            Form f = sender as Form;
            PlacementInfo info = formMap[f];
            // Format is "X,Y:W,H:state". A form last at 10,20, sized 800x600 and closed maximized
            // gives "10,20:800,600:2": normal bounds, but the state at close.
            string placement = info.Location.X + "," + info.Location.Y + ":" + info.Size.Width + "," + info.Size.Height + ":" + (int)f.WindowState;
            UserSettings.Set("Placement", info.Setting, placement);
            // Save rewrites the whole user file, so every other user setting held in memory is
            // written too.
            UserSettings.Save();

            // Releases the form reference so closed forms are not kept alive by the static map, and
            // later moves and resizes of the closed form are no longer recorded.
            formMap.Remove(f);
            f.Resize -= OnFormResize;
            f.LocationChanged -= OnLocationChanged;
        }

        private static void OnFormLoad(object sender, EventArgs e)
        {
            Form f = sender as Form;

            PlacementInfo info = formMap[f];
            string placement = UserSettings.Get("Placement", info.Setting, "");
            if (placement == "") return;
            string[] list = placement.Split(':');
            // Location and size are applied before the window state, so a form restored as
            // maximized still has normal bounds to return to.
            f.Location = StringToPoint(list[0]);
            f.Size = StringToSize(list[1]);
            f.WindowState = StringToState(list[2]);

            // Syncs the record with the applied values, so a close before any further move saves
            // them.
            info.Location = f.Location;
            info.Size = f.Size;
            info.WindowState = f.WindowState;

            // The callback fires only when a saved placement was applied, not when the stored
            // value is empty.
            if (info.Event != null) info.Event(f, ActivationType.SettingsLoaded);
        }
    }
}
